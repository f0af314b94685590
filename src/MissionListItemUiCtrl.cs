/*
 * A stage list's mission row: UpdateUi keeps the mission id and shows its caption, and a click
 * picks the way in by the mission's kind. Battle missions (those with rounds) and boss missions
 * are checked for energy on the client and then entered at once, a battle mission moving to its
 * scene or showing the over-count message, a boss mission moving to the battle scene. Other
 * missions open the mode-select popup with the highest cleared level, and EnterMission sends the
 * entry at the chosen level; its reply moves to the mission screen or shows an energy message.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A mission of the stage's list: its name and energy; a click opens the mode select, whose pick enters the
/// mission at that mode.
/// </summary>
public class MissionListItemUiCtrl : UiCtrl
{
	public UILabel _nameLb;

	private int _missionId = -1;

	public void UpdateUi(int missionId)
	{
		_missionId = missionId;
		gameObject.name = "Mission" + missionId;
		// missionId % 1000 is the mission's number in its stage (1101001 gives 1); the energy
		// shown is the cost at level 0.
		_nameLb.text = CapDbMgr.GetCap("mission_name", missionId % 1000, ClCvCommonInterface.Instance._clCtrl.GetReqEnergy(missionId, 0));
	}

	void OnClick()
	{
		ClientViewConst._soundMgrCtrl.OneShotPlay("system_button");
		// A battle mission (rounds of enemies) has no modes: it is entered at once
		List<int> roundEventIdList;
		MissionDbMgr.Instance.GetMissionDbData(_missionId).GetEnemyEventIdListForBattleMission(out roundEventIdList);
		// Only these two kinds get the client-side energy check; the other missions are checked by
		// the server's reply.
		bool isEnteredAtOnce = roundEventIdList.Count > 0 || MissionDbMgr.Instance.GetMissionDbData(_missionId).missionType == MissionType.Boss;
		if (isEnteredAtOnce && !HasReqEnergy())
		{
			return;
		}
		if (roundEventIdList.Count > 0)
		{
			ClCvEventMgr.SendReqEnterBattleMissionEvent(new ClCvEventMgr.ReqEnterBattleMissionEventArgs(_missionId, null), HandleResEnterBattleMissionEvent);
			return;
		}
		// A boss mission has no modes either: its boss battle starts at once
		if (MissionDbMgr.Instance.GetMissionDbData(_missionId).missionType == MissionType.Boss)
		{
			ClCvEventMgr.SendReqEnterBossBattleEvent(new ClCvEventMgr.ReqEnterBossBattleEventArgs(_missionId), e =>
				CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.BattleSceneUi, (e as ClCvEventMgr.ResEnterBossBattleEventArgs)._bossBattleUiDataNew)));
			return;
		}
		// Counts the cleared levels in a row from Normal and stops at the first uncleared one,
		// never above Superhard: -1 means none is cleared, and Normal and Hard cleared gives 1.
		int clearedMissionLv = -1;
		while (clearedMissionLv < (int)MissionMode.Superhard && ClCvCommonInterface.Instance._clCtrl.IsMissionLvCleared(_missionId, clearedMissionLv + 1))
		{
			clearedMissionLv++;
		}
		CvEventMgr.SendActivatePopUpEvent(new CvEventMgr.ActivatePopUpEventArgs(
			new MissionModeSelectPopUpUiData(UiId.PopUpUi_MissionModeSelectPopUpUi, this, _missionId, clearedMissionLv)));
	}

	// The energy check that a normal mission's entry makes (MissionScene): its message where the energy falls short
	bool HasReqEnergy()
	{
		ClientLogicCtrl clCtrl = ClCvCommonInterface.Instance._clCtrl;
		int reqEnergy = clCtrl.GetReqEnergy(_missionId, 0);
		if (clCtrl.GetCurEnergy() >= reqEnergy)
		{
			return true;
		}
		// A cost above the maximum energy can never be met, so it gets its own message instead of
		// the one for energy that is short now.
		ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(CapDbMgr.GetCap(clCtrl.GetMaxEnergy() < reqEnergy ? "mission_exceed_max_energy" : "mission_not_enough_energy"));
		return false;
	}

	void HandleResEnterBattleMissionEvent(System.EventArgs eventArgs)
	{
		ClCvEventMgr.ResEnterBattleMissionEventArgs args = eventArgs as ClCvEventMgr.ResEnterBattleMissionEventArgs;
		if (args._enterMissionType == EnterMissionResultType.Done)
		{
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.BattleMissionSceneUi, args._battleMissionBattleUiData));
		}
		else
		{
			ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(CapDbMgr.GetCap("battle_mission_over_max_enter_count"));
		}
	}

	public void EnterMission(int missionLv)
	{
		ClCvEventMgr.SendReqEnterMissionEvent(new ClCvEventMgr.ReqEnterMissionEventArgs(_missionId, missionLv), HandleResEnterMissionEvent);
	}

	void HandleResEnterMissionEvent(System.EventArgs eventArgs)
	{
		ClCvEventMgr.ResEnterMissionEventArgs args = eventArgs as ClCvEventMgr.ResEnterMissionEventArgs;
		if (args._enterMissionType == EnterMissionResultType.Done)
		{
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.MissionUi, new MissionUiData(args._missionId, UiId.MissionSelectSceneUi, BattleResultType.InvalidResultType, 0, false)));
		}
		else
		{
			// Any result other than Done or ExceedMaxEnergy shows the not-enough-energy message.
			ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(CapDbMgr.GetCap(args._enterMissionType == EnterMissionResultType.ExceedMaxEnergy ? "mission_exceed_max_energy" : "mission_not_enough_energy"));
		}
	}
}
