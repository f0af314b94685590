/// <summary>
/// A row of the drop level table (MissionDropItemLvDb): a level and the weight with which a mission draws it.
/// </summary>
public class MissionDropItemLvDbData
{
	public int id;
	public float prob;
}
