/// <summary>
/// A row of the area table (AreaDb): an area of the world's missions.
/// </summary>
public class AreaDbData
{
	public int id;
	public string nameCapId;
	public string descCapId;
	public string iconPath;
}
