/*
 * Shows one raid room as a row of a room list and lets the player join it or view its raiders.
 * Init keeps the parent list, and that parent decides whether the row behaves as part of the
 * mission's pop-up or of the raid scene. ActivateAndUpdateUi stores the room and fills the labels.
 * The click handlers act on that stored room, so Init and then ActivateAndUpdateUi must run before
 * any button is pressed. Join sends an enter request and, on success, moves to the raid battle
 * screen; the raiders button fetches the room's status and opens the raiders screen.
 */
using System;
using UnityEngine;

/// <summary>
/// A raid room row: the raid, who found it, the boss's guts left and the attacks made. Join enters the room's
/// battle; in the raid scene the raiders button lists the room's raiders.
/// </summary>
public class RaidContentsUiCtrl : UiCtrl
{
	public UILabel _raidNameLb = null;
	public UILabel _finderNameLb = null;
	public UILabel _gutsLb = null;
	public UILabel _attackCountLb = null;
	public GameObject _raiderBt = null;

	private RaidContentUiInitData _initData = null;
	private RaidRoomSimpleCvData _raidRoomSimpleCvData = null;

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);
		// IsInMission reads this on every call, so a row must be inited with a
		// RaidContentUiInitData before it is shown or clicked.
		_initData = initData as RaidContentUiInitData;
	}

	public void ActivateAndUpdateUi(RaidRoomSimpleCvData raidRoomSimpleCvData)
	{
		// Both buttons act on the room most recently passed in here.
		_raidRoomSimpleCvData = raidRoomSimpleCvData;
		Activate();

		_raidNameLb.text = raidRoomSimpleCvData._raidName;
		_finderNameLb.text = raidRoomSimpleCvData._finderName;
		_gutsLb.text = CapDbMgr.GetCap("string_slash_string", raidRoomSimpleCvData._curGuts, raidRoomSimpleCvData._maxGuts);
		_attackCountLb.text = CapDbMgr.GetCap("attack_count", raidRoomSimpleCvData._attackCount);
		// The raiders button is hidden inside the mission's pop-up and shown only in the raid
		// scene's list.
		NGUITools.SetActive(_raiderBt, !IsInMission());
	}

	// The mission's pop-up joins from the mission; the raid scene's list from the raid scene
	bool IsInMission()
	{
		return _initData._parentUiCtrl is MissionRaidListPopUpUiCtrl;
	}

	public void HandleClickJoinBt()
	{
		ClientViewConst._soundMgrCtrl.OneShotPlay("system_button");
		// The request carries the scene it came from, chosen by the parent list, so the enter
		// logic knows where the join started.
		ClCvEventMgr.SendReqEnterRaidRoomEvent(new ClCvEventMgr.ReqEnterRaidRoomEventArgs(_raidRoomSimpleCvData, IsInMission() ? SceneId.MissionScene : SceneId.RaidScene,
			MissionRaidEnterType.Join, false), HandleResEnterRaidRoomEvent);
	}

	void HandleResEnterRaidRoomEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ResEnterRaidRoomEventArgs args = eventArgs as ClCvEventMgr.ResEnterRaidRoomEventArgs;
		// A battle-energy shortage is checked first, then a closed or full room; any other result
		// is treated as entry and moves to the battle.
		if (args._errorCode == ClientErrorCode.NotEnoughBattleEnergy)
		{
			ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(CapDbMgr.GetCap("not_enough_battle_energy"));
		}
		else if (args._error == EnterRaidRoomResultErrorType.AlreadyClosed || args._error == EnterRaidRoomResultErrorType.Full)
		{
			ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(CapDbMgr.GetCap(args._error == EnterRaidRoomResultErrorType.Full ? "raid_room_full" : "raid_room_closed"));
		}
		else
		{
			if (IsInMission())
			{
				// When joining from a mission, the pop-up list is closed before the screen moves
				// to the battle.
				_initData._parentUiCtrl.Deactivate();
			}
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.Battle_RaidBattleUi, args._raidBattleUiData));
		}
	}

	public void HandleClickRaiderBt()
	{
		ClientViewConst._soundMgrCtrl.OneShotPlay("system_button");
		// The raiders screen is built from the room status fetched by this room's id, using its
		// players and max guts.
		ClCvEventMgr.SendReqRaidLogEvent(new ClCvEventMgr.ReqRaidLogEventArgs(_raidRoomSimpleCvData._raidRoomId), (EventArgs eventArgs) => {
			Entity.RaidRoomStatus raidRoomStatus = (eventArgs as ClCvEventMgr.ResRaidLogEventArgs)._raidRoomStatus;
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.RaiderSceneUi, new RaiderSceneUiData(raidRoomStatus.players, raidRoomStatus.maxGuts)));
		});
	}
}
