/*
 * Fills a battle mission's reward panel with caption text. Only the steal caption takes a value,
 * which comes from the mission's reward record.
 */
using UnityEngine;

public class BattleMissionRewardInfoUiCtrl : UiCtrl 
{
	public UILabel _SpecialRewardLb;
	public UILabel _NormalRewardLb;
	public UILabel _EvadeRewardLb;
	public UILabel _RecoveryRewardLb;
	public UILabel _StealRewardLb;

	public void ActivateAndUpdateUi(int missionDbId)
	{
		Activate();
		UpdateUi(missionDbId);
	}

	public void UpdateUi(int missionDbId)
	{
		var missionRewardDb = DungeonRewardDbMgr.Instance.GetDungenRewardDbData((missionDbId));

		// value5 of the dungeon reward record is passed only to the steal caption lookup; the
		// other captions take no value.
		int value = missionRewardDb.value5;
		_SpecialRewardLb.text = CapDbMgr.GetCap("battle_mission_reward_special");
		_NormalRewardLb.text = CapDbMgr.GetCap("battle_mission_reward_normal");
		_EvadeRewardLb.text = CapDbMgr.GetCap("battle_mission_reward_evade");
		_RecoveryRewardLb.text = CapDbMgr.GetCap("battle_mission_reward_recovery");
		_StealRewardLb.text = CapDbMgr.GetCap("battle_mission_reward_steal", value);
	}
}
