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

	// One row serves every level of the skill.
	public KaizinSkillDb GetKaizinSkillDb(int kaizinSkillDbId, int skillLv)
	{
		return GetKaizinSkillDb(kaizinSkillDbId);
	}

	/// <summary>
	/// The skill's description (kaizin_skill_desc_ID) with its first effect's value at the level (0 based):
	/// lvUpPercent more a level.
	/// </summary>
	public static string GetSkillDescCap(int kaizinSkillDbId, int skillLv)
	{
		KaizinSkillDb skillDb = Instance.GetKaizinSkillDb(kaizinSkillDbId);
		int value = skillDb.actList[0].value * (100 + skillDb.lvUpPercent * skillLv) / 100;
		return CapDbMgr.GetCap("kaizin_skill_desc_" + kaizinSkillDbId, value);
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
