using System.Collections.Generic;

/// <summary>
/// The player levels from the LevelDb table, and the energy that a mission asks at a level.
/// </summary>
public class LevelDbMgr
{
	private static LevelDbMgr _instance;

	private List<LevelDataDb> _rows = null;

	public static LevelDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new LevelDbMgr();
			}
			return _instance;
		}
	}

	List<LevelDataDb> GetRows()
	{
		if(_rows == null) {
			_rows = Db.Instance.GetTable<List<LevelDataDb>>(DbId.LevelDb) ?? new List<LevelDataDb>();
		}
		return _rows;
	}

	// Null for a level that is not in the table.
	public LevelDataDb GetLevelDataDbByLv(int lv)
	{
		foreach(LevelDataDb row in GetRows()) {
			if(row.lv == lv) {
				return row;
			}
		}
		return null;
	}

	/// <summary>
	/// The energy that entering the mission takes (MissionDb reqEnergy); the player's exp changes nothing in
	/// these tables. 0 for a mission that is not in the table.
	/// </summary>
	public int GetReqMissionEnegrgy(int missionDbId, int exp)
	{
		MissionDbData missionDbData = MissionDbMgr.Instance.GetMissionDbData(missionDbId);
		if(missionDbData == null) {
			return 0;
		}
		return missionDbData.reqEnergy;
	}

	/// <summary>
	/// The level that the exp has reached: the highest whose exp it is at or past, in order from
	/// level 1 (1 without the table).
	/// </summary>
	public int GetLvByExp(int exp)
	{
		int lv = 1;
		LevelDataDb nextLevelDataDb = GetLevelDataDbByLv(lv + 1);
		while (nextLevelDataDb != null && nextLevelDataDb.exp <= exp)
		{
			lv++;
			nextLevelDataDb = GetLevelDataDbByLv(lv + 1);
		}
		return lv;
	}
}
