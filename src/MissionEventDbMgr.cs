using System.Collections.Generic;

/// <summary>
/// The mission events (card, enemy and DNA draws), by id, from the MissionEventDb table.
/// </summary>
public class MissionEventDbMgr
{
	private static MissionEventDbMgr _instance;

	private Dictionary<long, MissionEventData> _missionEventDataDic = null;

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
	public MissionEventData GetMissionEventData(long missionEventId)
	{
		if(_missionEventDataDic == null) {
			_missionEventDataDic = new Dictionary<long, MissionEventData>();
			List<MissionEventData> rows = Db.Instance.GetTable<List<MissionEventData>>(DbId.MissionEventDb);
			if(rows != null) {
				foreach(MissionEventData row in rows) {
					_missionEventDataDic[row.id] = row;
				}
			}
		}

		MissionEventData missionEventDbData;
		_missionEventDataDic.TryGetValue(missionEventId, out missionEventDbData);
		return missionEventDbData;
	}
}
