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
	public string portraitPath;    // the leader's portrait in it (texture path)
	public string illustPath;      // the leader's full illustration in it, as an opponent shows (texture path)
	public int offensePower;
	public int defensePower;
}
