using System.Collections.Generic;

/// <summary>
/// The player's progress through the world's areas, stages and missions, as the server reports it.
/// </summary>
public class WorldData
{
	private Dictionary<int, AreaData> _areaDataDic = new Dictionary<int, AreaData>();

	// Null for an area that the player has not played.
	public AreaData GetAreaData(int areaDbId)
	{
		AreaData areaData;
		_areaDataDic.TryGetValue(areaDbId, out areaData);
		return areaData;
	}

	// Null for a mission that the player has not played.
	public MissionData GetMissionSvData(int missionId)
	{
		return GetMissionSvData(MissionDbMgr.GetAreaDbId(missionId), MissionDbMgr.GetStageDbId(missionId), missionId);
	}

	public MissionData GetMissionSvData(int areaDbId, int stageDbId, int missionId)
	{
		AreaData areaData = GetAreaData(areaDbId);
		if(areaData == null) {
			return null;
		}
		foreach(Entity.StageStatus stage in areaData._svData.stages) {
			if(stage.id != stageDbId) {
				continue;
			}
			foreach(Entity.MissionStatus mission in stage.missions) {
				if(mission.id == missionId) {
					return new MissionData(mission);
				}
			}
		}
		return null;
	}

	// The server's word on the areas replaces what was kept of them.
	public void UpdateAreas(List<Entity.AreaStatus> areas)
	{
		if(areas == null) {
			return;
		}
		foreach(Entity.AreaStatus area in areas) {
			_areaDataDic[area.id] = new AreaData(area);
		}
	}
}
