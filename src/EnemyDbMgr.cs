using System.Collections.Generic;

/// <summary>
/// The enemies, by card id, from the EnemyDb table: their AI, race and numbers.
/// </summary>
public class EnemyDbMgr
{
	private static EnemyDbMgr _instance;

	private Dictionary<int, EnemyDbData> _dbDataDic = null;
	private List<EnemyDbData> _dbDataList = null;

	public static EnemyDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new EnemyDbMgr();
			}
			return _instance;
		}
	}

	// Null for an id that is not in the table.
	public EnemyDbData GetEnemyDbData(int id)
	{
		Load();
		EnemyDbData dbData;
		_dbDataDic.TryGetValue(id, out dbData);
		return dbData;
	}

	public static RaceType GetRaceType(int race)
	{
		return (RaceType)race;
	}

	void Load()
	{
		if(_dbDataDic != null) {
			return;
		}
		_dbDataDic = new Dictionary<int, EnemyDbData>();
		_dbDataList = Db.Instance.GetTable<List<EnemyDbData>>(DbId.EnemyDb) ?? new List<EnemyDbData>();
		foreach(EnemyDbData row in _dbDataList) {
			_dbDataDic[row.id] = row;
		}
	}
}
