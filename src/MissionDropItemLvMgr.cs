using System.Collections.Generic;

/// <summary>
/// The drop level of the running mission, drawn from the MissionDropItemLvDb table when the mission starts.
/// </summary>
public class MissionDropItemLvMgr
{
	private int _missionDropItemLvId = -1;

	public void Start()
	{
		List<MissionDropItemLvDbData> rows = Db.Instance.GetTable<List<MissionDropItemLvDbData>>(DbId.MissionDropItemLvDb);
		_missionDropItemLvId = -1;
		if(rows == null || rows.Count == 0) {
			return;
		}
		List<KeyValuePair<int, float>> probList = new List<KeyValuePair<int, float>>();
		foreach(MissionDropItemLvDbData row in rows) {
			probList.Add(new KeyValuePair<int, float>(row.id, row.prob));
		}
		_missionDropItemLvId = ClientCommonFunc.GetRandomKeyByProb(probList, false);
	}

	public void End()
	{
		_missionDropItemLvId = -1;
	}

	public int GetMissionDropItemLvId()
	{
		return _missionDropItemLvId;
	}
}
