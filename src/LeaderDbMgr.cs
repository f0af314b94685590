using System.Collections.Generic;

/// <summary>
/// The leaders, by id, from the LeaderDb table (a list of LeaderDbData rows).
/// </summary>
public class LeaderDbMgr
{
	private static LeaderDbMgr _instance;

	private Dictionary<int, LeaderDbData> _leaderDbDataDic = null;

	public static LeaderDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new LeaderDbMgr();
			}
			return _instance;
		}
	}

	// Null for an id that is not in the table.
	public LeaderDbData GetLeaderDbData(int leaderDbId)
	{
		if(_leaderDbDataDic == null) {
			_leaderDbDataDic = new Dictionary<int, LeaderDbData>();
			List<LeaderDbData> rows = Db.Instance.GetTable<List<LeaderDbData>>(DbId.LeaderDb);
			if(rows != null) {
				foreach(LeaderDbData row in rows) {
					_leaderDbDataDic[row.id] = row;
				}
			}
		}

		LeaderDbData leaderDbData;
		_leaderDbDataDic.TryGetValue(leaderDbId, out leaderDbData);
		return leaderDbData;
	}

	// The leader of a kaizin type (a player's leader goes by its type), null for none.
	public LeaderDbData GetLeaderDbData(KaizinType kaizinType)
	{
		GetLeaderDbData(0);
		foreach(LeaderDbData row in _leaderDbDataDic.Values) {
			if(row.kaizinType == kaizinType) {
				return row;
			}
		}
		return null;
	}
}
