using System.Collections.Generic;

/// <summary>
/// The live events' art, by id, from the LiveEventDb table (a list of LiveEventDbData rows).
/// </summary>
public class LiveEventDbMgr
{
	private static LiveEventDbMgr _instance;

	private List<LiveEventDbData> _liveEventDbDataList = null;

	public static LiveEventDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new LiveEventDbMgr();
			}
			return _instance;
		}
	}

	private List<LiveEventDbData> GetLiveEventDbDataList()
	{
		if(_liveEventDbDataList == null) {
			_liveEventDbDataList = Db.Instance.GetTable<List<LiveEventDbData>>(DbId.LiveEventDb) ?? new List<LiveEventDbData>();
		}
		return _liveEventDbDataList;
	}

	// Null for an id that is not in the table.
	public LiveEventDbData GetLiveEventDbData(int liveEventDbId)
	{
		return GetLiveEventDbDataList().Find(row => row.id == liveEventDbId);
	}

	// The first row of that kind of event, 0 when the table has none.
	public int GetLiveEventDbIdByType(int liveEventType)
	{
		LiveEventDbData liveEventDbData = GetLiveEventDbDataList().Find(row => row.type == liveEventType);
		return liveEventDbData != null ? liveEventDbData.id : 0;
	}
}
