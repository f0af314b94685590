using System;

/// <summary>
/// The ranking battle's page (Pvp_RankingListPageUi): the world or the group board, asked of the server a page at a
/// time, and the start of a ranking battle against the opponent that the server matches.
/// </summary>
public class RankingListPageUiCtrl : RankingUiCtrl
{
	void Awake()
	{
		AwakeUi(UiId.Pvp_RankingListPageUi);
	}

	protected override void UpdateRankingBoardUi(Entity.RankingBoardQueryType boardQueryType, int boardQueryParam)
	{
		ClCvEventMgr.SendReqRankingBattleBoardEvent(new ClCvEventMgr.ReqRankingBattleBoardEventArgs(_curRankingTabType, boardQueryType, boardQueryParam),
			eventArgs => UpdateUi(boardQueryType, boardQueryParam, (eventArgs as ClCvEventMgr.ResRankingBattleBoardEventArgs)._rankingCvDataList));
	}

	protected override void ProcBackBtFunction()
	{
		CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.HomeUi, null, null));
	}

	public void HandleClickRankingBattleBt()
	{
		ClientViewConst._soundMgrCtrl.PlayEffectSound("system_button");
		ClCvEventMgr.SendReqEnterRankingPvpBattleEvent(null, HandleResEnterRankingPvpBattleEvent);
	}

	void HandleResEnterRankingPvpBattleEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ResEnterRankingPvpBattleEventArgs args = eventArgs as ClCvEventMgr.ResEnterRankingPvpBattleEventArgs;
		if (args._clientErrorCode == ClientErrorCode.NotEnoughBattleEnergy)
		{
			ClientViewFunc.ActivateNotEnoughBePopUpUi(Entity.ContentType.DNABattle);
		}
		else if (args._clientErrorCode != ClientErrorCode.NoError)
		{
			ClientViewFunc.ActivateErrorPopUpUi(args._clientErrorCode);
		}
		else
		{
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.BattleSceneUi, args._pvpBattleUiData, null));
		}
	}
}
