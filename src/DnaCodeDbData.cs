/// <summary>
/// A row of the DNA code table (DnaCodeDb): a piece of a DNA set, its number in the set (from 0)
/// and its icon.
/// </summary>
public class DnaCodeDbData
{
	public int id;
	public int dnaSetDbId;
	public int pieceNo;
	public string nameCapId;
	public string iconPath;
}
