using System.Collections.Generic;

/// <summary>
/// The kaizin card skills, by id, from the KaizinSkillDb table.
/// </summary>
public class KaizinSkillDbMgr
{
	private static KaizinSkillDbMgr _instance;

	private Dictionary<int, KaizinSkillDb> _dbDataDic = null;
	private List<KaizinSkillDb> _dbDataList = null;

	public static KaizinSkillDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new KaizinSkillDbMgr();
			}
			return _instance;
		}
	}

	// Null for an id that is not in the table.
	public KaizinSkillDb GetKaizinSkillDb(int kaizinSkillDbId)
	{
		Load();
		KaizinSkillDb dbData;
		_dbDataDic.TryGetValue(kaizinSkillDbId, out dbData);
		return dbData;
	}

	void Load()
	{
		if(_dbDataDic != null) {
			return;
		}
		_dbDataDic = new Dictionary<int, KaizinSkillDb>();
		_dbDataList = Db.Instance.GetTable<List<KaizinSkillDb>>(DbId.KaizinSkillDb) ?? new List<KaizinSkillDb>();
		foreach(KaizinSkillDb row in _dbDataList) {
			_dbDataDic[row.id] = row;
		}
	}
}
