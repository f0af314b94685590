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
