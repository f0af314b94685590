/// <summary>
/// A row of the costume table (CostumeDb): a costume as one leader wears it.
/// </summary>
public class CostumeDbData
{
	public int id;
	public int leaderId;
	public string nameCapId;
	public string descCapId;
	public string iconPath;        // the icon (texture path)
	public int offensePower;
	public int defensePower;
}
