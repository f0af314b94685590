using System.Collections.Generic;

/// <summary>
/// The missions, by id, from the MissionDb table (a list of MissionDbData rows).
/// </summary>
public class MissionDbMgr
{
	private static MissionDbMgr _instance;

	private Dictionary<int, MissionDbData> _missionDbDataDic = null;

	public static MissionDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new MissionDbMgr();
			}
			return _instance;
		}
	}

	// A mission's id is its area, stage and number: 1101001 is mission 1 of stage 1101 in area 1.
	public static int GetAreaDbId(int missionDbId)
	{
		return missionDbId / 1000000;
	}

	public static int GetStageDbId(int missionDbId)
	{
		return missionDbId / 1000;
	}

	// The missions in the table's order.
	public List<MissionDbData> GetMissionDbDataList()
	{
		GetMissionDbData(-1);
		return new List<MissionDbData>(_missionDbDataDic.Values);
	}

	// Null for an id that is not in the table.
	public MissionDbData GetMissionDbData(int missionDbId)
	{
		if(_missionDbDataDic == null) {
			_missionDbDataDic = new Dictionary<int, MissionDbData>();
			List<MissionDbData> rows = Db.Instance.GetTable<List<MissionDbData>>(DbId.MissionDb);
			if(rows != null) {
				foreach(MissionDbData row in rows) {
					_missionDbDataDic[row.id] = row;
				}
			}
		}

		MissionDbData missionDbData;
		_missionDbDataDic.TryGetValue(missionDbId, out missionDbData);
		return missionDbData;
	}
}
