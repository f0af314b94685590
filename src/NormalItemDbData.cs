/// <summary>
/// A row of the normal item table (NormalItemDb).
/// </summary>
public class NormalItemDbData
{
	public int id;
	public string nameCapId;
	public string descCapId;
	public string iconPath;        // the icon (texture path)
	public int sellPrice;
}
