/// <summary>
/// A row of the parts card table (PartsCardDb).
/// </summary>
public class PartsCardDataDb
{
	public int id;
	public string nameCapId;
	public string iconPath;        // the icon (texture path)
	public int partsCategory;       // PartsCategory
	public int offensePower;
	public int defensePower;
	public int tacticalPoint;       // BC
	public int sellPrice;           // what it sells for
}
