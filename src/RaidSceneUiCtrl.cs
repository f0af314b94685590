using System;

/// <summary>
/// The raid scene: the raid rooms open to the player, each to join or to see its raiders.
/// </summary>
public class RaidSceneUiCtrl : SceneUiCtrl
{
	public MissionRaidListUiCtrl _raidListUiCtrl = null;

	private void Awake()
	{
		AwakeUi(UiId.RaidSceneUi);
	}

	public override void ActivateAndUpdateAfterMove(IUiData uiData)
	{
		base.ActivateAndUpdateAfterMove(uiData);

		ClCvEventMgr.SendReqRaidDataEvent(null, (EventArgs resEventArgs) => {
			_raidListUiCtrl.ActivateAndUpdateUi((resEventArgs as ClCvEventMgr.ResRaidDataEventArgs)._raidRoomSimpleCvDataList);
		});
	}

	/// <summary>
	/// Back to the raid scene from a screen that it led to (the raiders of a room, a raid's battle).
	/// </summary>
	public static void MoveUi(UiCtrl uiCtrl)
	{
		CvEventMgr.SendMoveUiEvent(uiCtrl, new CvEventMgr.MoveUiEventArgs(UiId.RaidSceneUi));
	}

	public void HandleClickBackBt()
	{
		ClientViewConst._soundMgrCtrl.OneShotPlay("ui_back");
		CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.MissionSelectSceneUi, new MissionSelectSceneUiData(UiId.AreaSelectUi, -1)));
	}

	protected override void HandleEscapeKeyEvent()
	{
		base.HandleEscapeKeyEvent();

		if (GetRootUiCtrl().CanMoveUiByEscapeKey() == false) return;

		HandleClickBackBt();
	}
}
