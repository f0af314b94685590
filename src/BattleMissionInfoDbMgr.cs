using System.Collections.Generic;

/// <summary>
/// The battle missions' conditions, by id, from the BattleMissionInfoDb table.
/// </summary>
public class BattleMissionInfoDbMgr
{
	private static BattleMissionInfoDbMgr _instance;

	private Dictionary<int, BattleMissionInfoDbData> _dbDataDic = null;

	public static BattleMissionInfoDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new BattleMissionInfoDbMgr();
			}
			return _instance;
		}
	}

	// Null for an id that is not in the table.
	public BattleMissionInfoDbData GetBattleMissionInfoDbData(int id)
	{
		if(_dbDataDic == null) {
			_dbDataDic = new Dictionary<int, BattleMissionInfoDbData>();
			List<BattleMissionInfoDbData> rows = Db.Instance.GetTable<List<BattleMissionInfoDbData>>(DbId.BattleMissionInfoDb);
			if(rows != null) {
				foreach(BattleMissionInfoDbData row in rows) {
					_dbDataDic[row.id] = row;
				}
			}
		}

		BattleMissionInfoDbData dbData;
		_dbDataDic.TryGetValue(id, out dbData);
		return dbData;
	}
}
