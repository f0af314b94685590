using System.Collections.Generic;

/// <summary>
/// The battle missions' rewards, by mission id, from the DungeonRewardDb table.
/// </summary>
public class DungeonRewardDbMgr
{
	private static DungeonRewardDbMgr _instance;

	private Dictionary<int, DungeonRewardDbData> _dbDataDic = null;

	public static DungeonRewardDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new DungeonRewardDbMgr();
			}
			return _instance;
		}
	}

	// Null for a mission that is not in the table.
	public DungeonRewardDbData GetDungenRewardDbData(int missionDbId)
	{
		if(_dbDataDic == null) {
			_dbDataDic = new Dictionary<int, DungeonRewardDbData>();
			List<DungeonRewardDbData> rows = Db.Instance.GetTable<List<DungeonRewardDbData>>(DbId.DungeonRewardDb);
			if(rows != null) {
				foreach(DungeonRewardDbData row in rows) {
					_dbDataDic[row.id] = row;
				}
			}
		}

		DungeonRewardDbData dbData;
		_dbDataDic.TryGetValue(missionDbId, out dbData);
		return dbData;
	}
}
