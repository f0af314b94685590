using System.Collections.Generic;

/// <summary>
/// The mission events (card, enemy and DNA draws), by id, from the MissionEventDb table.
/// </summary>
public class MissionEventDbMgr
{
	private static MissionEventDbMgr _instance;

	private Dictionary<long, MissionEventDbData> _missionEventDataDic = null;

	public static MissionEventDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new MissionEventDbMgr();
			}
			return _instance;
		}
	}

	// Null for an id that is not in the table.
	public MissionEventDbData GetMissionEventData(long missionEventId)
	{
		if(_missionEventDataDic == null) {
			_missionEventDataDic = new Dictionary<long, MissionEventDbData>();
			List<MissionEventDbData> rows = Db.Instance.GetTable<List<MissionEventDbData>>(DbId.MissionEventDb);
			if(rows != null) {
				foreach(MissionEventDbData row in rows) {
					_missionEventDataDic[row.id] = row;
				}
			}
		}

		MissionEventDbData missionEventDbData;
		_missionEventDataDic.TryGetValue(missionEventId, out missionEventDbData);
		return missionEventDbData;
	}
}
