using System.Collections.Generic;

/// <summary>
/// The enemy AIs, by id, from the HeroAiDb table: the actions that each draws from.
/// </summary>
public class HeroAiDbMgr
{
	private static HeroAiDbMgr _instance;

	private Dictionary<int, HeroAiDbData> _dbDataDic = null;
	private List<HeroAiDbData> _dbDataList = null;

	public static HeroAiDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new HeroAiDbMgr();
			}
			return _instance;
		}
	}

	// Null for an id that is not in the table.
	public HeroAiDbData GetHeroAiDbData(int id)
	{
		Load();
		HeroAiDbData dbData;
		_dbDataDic.TryGetValue(id, out dbData);
		return dbData;
	}

	void Load()
	{
		if(_dbDataDic != null) {
			return;
		}
		_dbDataDic = new Dictionary<int, HeroAiDbData>();
		_dbDataList = Db.Instance.GetTable<List<HeroAiDbData>>(DbId.HeroAiDb) ?? new List<HeroAiDbData>();
		foreach(HeroAiDbData row in _dbDataList) {
			_dbDataDic[row.id] = row;
		}
	}
}
