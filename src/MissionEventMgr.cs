using System.Collections.Generic;

/// <summary>
/// The conquest events of a mission's spins: a ConquestEvent pattern draws a DNA code from the mission's DNA
/// event (MissionDb dnaEventId in MissionEventDb); the code counts toward the mission's loot.
/// </summary>
public class MissionEventMgr
{
	private ClientLogic _clientLogic;
	private MissionScene _missionScene;

	public MissionEventMgr(ClientLogic clientLogic, MissionScene missionScene)
	{
		_clientLogic = clientLogic;
		_missionScene = missionScene;
	}

	// cb gets the event, or null where the mission has no DNA event.
	public void CheckAndGetConquestEventCvData(int slotPatternId, int missionId, CheckAndGetConquestEventCvDataCb cb)
	{
		MissionDbData missionDbData = MissionDbMgr.Instance.GetMissionDbData(missionId);
		MissionEventData missionEventDbData = (missionDbData != null) ? MissionEventDbMgr.Instance.GetMissionEventData(missionDbData.dnaEventId) : null;
		ConquestEventCvData conquestEventCvData = null;
		if(missionEventDbData != null && missionEventDbData.probList.Count > 0) {
			List<KeyValuePair<int, float>> probList = new List<KeyValuePair<int, float>>();
			foreach(ProbData probData in missionEventDbData.probList) {
				probList.Add(new KeyValuePair<int, float>(probData.id, probData.prob));
			}
			int dnaCodeDbId = ClientCommonFunc.GetRandomKeyByProb(probList, false);
			_clientLogic._dnaCodeMgr.AddDnaCodeInMission(dnaCodeDbId);
			_missionScene._missionAcquiredItemData.AddDnaCode(dnaCodeDbId);
			conquestEventCvData = new DnaCodeGetCvData(dnaCodeDbId);
		}
		cb(conquestEventCvData);
	}
}
