using System.Collections.Generic;

/// <summary>
/// The missions' battle backgrounds (MissionBgDb), by background id and mission level.
/// </summary>
public class MissionBgDbMgr
{
	private static MissionBgDbMgr _instance;

	public static MissionBgDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new MissionBgDbMgr();
			}
			return _instance;
		}
	}

	// The level's background, or the last level's where the row has fewer
	public BgPathColorData GetMissionBgPathColorData(int missionBgId, int missionLv)
	{
		foreach(MissionBgDbData row in Db.Instance.GetTable<List<MissionBgDbData>>(DbId.MissionBgDb)) {
			if(row.id == missionBgId) {
				return new BgPathColorData(row.pathList[System.Math.Min(missionLv, row.pathList.Count - 1)], row.r, row.g, row.b);
			}
		}
		return null;
	}
}
