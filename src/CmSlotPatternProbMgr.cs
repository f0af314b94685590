using System.Collections.Generic;

/// <summary>
/// Draws the conquest machine's next pattern for the running mission, by the weights of its pattern group
/// (CmSlotPatternDb prob, or maximumProb in the maximum mode).
/// </summary>
public class CmSlotPatternProbMgr
{
	private InGameScene _inGameScene;
	private int _cmSlotPatternGrpId = -1;
	private List<int> _activeNormalItemIdList = new List<int>();

	public CmSlotPatternProbMgr(InGameScene inGameScene)
	{
		_inGameScene = inGameScene;
	}

	// The mission items in use; the pattern tables give none of them an effect on the draw yet.
	public void CheckAndChangeCmSlotPatternProb(List<int> normalItemIdList)
	{
		_activeNormalItemIdList.Clear();
		if(normalItemIdList != null) {
			_activeNormalItemIdList.AddRange(normalItemIdList);
		}
	}

	public void Start()
	{
		MissionDbData missionDbData = MissionDbMgr.Instance.GetMissionDbData(_inGameScene._missionDataCl._id);
		_cmSlotPatternGrpId = (missionDbData != null) ? missionDbData.cmSlotPatternGrpId : -1;
	}

	public void End()
	{
		_cmSlotPatternGrpId = -1;
	}

	// The weights in use: the group's.
	public long GetCmSlotPatternProbId()
	{
		return _cmSlotPatternGrpId;
	}

	/// <summary>
	/// The next pattern: in the maximum mode by maximumProb, else by prob. A beginner is spared the ACD
	/// battles. -1 when the group has no pattern with a weight.
	/// </summary>
	public int GetCmSlotPatternId(bool isMaximumMode, int maximumModeComboCount, bool isBeginner, bool isAutoMode)
	{
		List<KeyValuePair<int, float>> probList = new List<KeyValuePair<int, float>>();
		foreach(CmSlotPatternDataDb row in CmSlotPatternDbMgr.Instance.GetRows()) {
			if(row.grpId != _cmSlotPatternGrpId) {
				continue;
			}
			float prob = isMaximumMode ? row.maximumProb : row.prob;
			if(isBeginner && row.eventType == MissionEventType.AcdBattle) {
				prob = 0f;
			}
			if(prob > 0f) {
				probList.Add(new KeyValuePair<int, float>(row.id, prob));
			}
		}
		return ClientCommonFunc.GetRandomKeyByProb(probList, false);
	}
}
