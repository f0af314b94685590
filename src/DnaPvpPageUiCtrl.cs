using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The DNA strike page that Home's DNA panel moves to: the piece played for and the players holding it, one
/// StrikeTargetContentsUiCtrl row each (StrikeTarget0, StrikeTarget1... in the list's order). A touch on a row asks
/// for that player's deck and opens the strike confirm pop-up, whose confirm begins the battle and moves to the PvP
/// battle screen. Back to this page after a strike, it tells how the strike ended, and a set completed opens its pop-up.
/// </summary>
public class DnaPvpPageUiCtrl : UiCtrl
{
	public UILabel _dnaCodeNameLb;
	public UILabel _resultLb;
	public UILabel _emptyLb;
	public PrefabLoader _strikeTargetContentsUiPl;

	private StrikeUiData _strikeUiData;
	private List<GameObject> _strikeTargetContentsUiList = new List<GameObject>();

	void Awake()
	{
		AwakeUi(UiId.Pvp_DnaPvpPageUi);
	}

	public override void ActivateAndUpdateAfterMove(IUiData uiData)
	{
		base.ActivateAndUpdateAfterMove(uiData);

		// The strike button opens the page without a piece: there is nobody to list then
		_strikeUiData = uiData as StrikeUiData;
		List<StrikeTargetDataCv> strikeTargetDataCvList = (_strikeUiData != null) ? _strikeUiData._strikeTargetDataCvList : new List<StrikeTargetDataCv>();

		DnaCodeDbData dnaCodeDbData = (_strikeUiData != null) ? DnaCodeDbMgr.Instance.GetDnaCodeDbData(_strikeUiData._dnaCodeDbId) : null;
		_dnaCodeNameLb.text = (dnaCodeDbData != null) ? CapDbMgr.GetCap(dnaCodeDbData.nameCapId) : string.Empty;
		_emptyLb.text = (_strikeUiData != null && strikeTargetDataCvList.Count == 0) ? CapDbMgr.GetCap("strike_target_empty") : string.Empty;
		_resultLb.text = string.Empty;
		if (_strikeUiData != null && _strikeUiData._dnaPvpBattleResultDataCv != null)
		{
			DnaPvpBattleResultDataCv resultDataCv = _strikeUiData._dnaPvpBattleResultDataCv;
			string capId = (resultDataCv._battleResult == BattleResultType.Win) ? (resultDataCv._isDnaCodeComplete ? "strike_win_complete" : "strike_win") : "strike_lose";
			_resultLb.text = CapDbMgr.GetCap(capId, resultDataCv._targetName);
			if (resultDataCv._isDnaCodeComplete)
				CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(new DnaCompletePopUpUiData(_strikeUiData._dnaSetCvData, resultDataCv._kaizinCardDataCv)));
		}

		_strikeTargetContentsUiPl.GetGoList(strikeTargetDataCvList.Count, _strikeTargetContentsUiList);
		for (int i = 0; i < strikeTargetDataCvList.Count; i++)
		{
			_strikeTargetContentsUiList[i].name = "StrikeTarget" + i;
			_strikeTargetContentsUiList[i].GetComponent<StrikeTargetContentsUiCtrl>().ActivateAndUpdateUi(strikeTargetDataCvList[i], HandleClickStrikeTarget);
		}
	}

	void HandleClickStrikeTarget(StrikeTargetDataCv strikeTargetDataCv)
	{
		ClientViewConst._soundMgrCtrl.PlayEffectSound("system_button");
		ClCvEventMgr.SendReqStrikeTargetDetailDataEvent(
			new ClCvEventMgr.ReqStrikeTargetDetailDataEventArgs(_strikeUiData._dnaSetCvData._dnaSetDbId, _strikeUiData._dnaCodeDbId, strikeTargetDataCv._playerId),
			HandleResStrikeTargetDetailDataEvent);
	}

	void HandleResStrikeTargetDetailDataEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ResStrikeTargetDetailDataEventArgs args = eventArgs as ClCvEventMgr.ResStrikeTargetDetailDataEventArgs;
		StrikeConfirmPopUpUiData popUpUiData = new StrikeConfirmPopUpUiData(args._dnaSetDbId, args._dnaCodeDbId, args._pvpTargetDetailData, HandleConfirmStrike);
		CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(popUpUiData));
	}

	// The server let the strike begin
	void HandleConfirmStrike(PvpTargetDetailData pvpTargetDetailData, PvpBattleUiData pvpBattleUiData)
	{
		CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.BattleSceneUi, pvpBattleUiData, null));
	}

	public void HandleClickRankingBt()
	{
		ClientViewConst._soundMgrCtrl.PlayEffectSound("system_button");
		CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.Pvp_RankingListPageUi, new RankingUiData(string.Empty), null));
	}

	public void HandleClickBackBt()
	{
		CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.HomeUi, null, null));
	}

	protected override void HandleEscapeKeyEvent()
	{
		base.HandleEscapeKeyEvent();
		if (GetRootUiCtrl().CanMoveUiByEscapeKey() == false) return;
		HandleClickBackBt();
	}
}
