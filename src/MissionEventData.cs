using System.Collections.Generic;

/// <summary>
/// A row of the mission event table (MissionEventDb): a draw of minCount to maxCount choices from probList.
/// </summary>
public class MissionEventData
{
	public long id;
	public int minCount;
	public int maxCount;
	public List<ProbData> probList = new List<ProbData>();

	public void GetProbList(List<ProbData> list)
	{
		list.AddRange(probList);
	}
}
