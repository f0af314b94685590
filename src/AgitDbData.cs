/// <summary>
/// A row of the agit (base) table (AgitDb).
/// </summary>
public class AgitDbData
{
	public int id;
	public string nameCapId;
	public string iconPath;        // the icon (texture path)
	public string illustPath;      // the agit's illustration (texture path)
	public int slotCount;
}
