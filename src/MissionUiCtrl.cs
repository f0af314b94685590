using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The mission screen: the coins and the conquest value toward the clear; a spin stops the reels on the pattern
/// that the client logic drew and shows what it gave. Out of coins it offers the revival with energy; cleared,
/// the result (money, exp, clear money and items), whose confirmation leaves for the mission select.
/// </summary>
public class MissionUiCtrl : UiCtrl
{
	public UILabel _coinLb = null;
	public UILabel _conquestLb = null;
	public UILabel _reelLb = null;
	public UILabel _resultLb = null;
	public GameObject _spinBt = null;
	public GameObject _failGo = null;
	public UILabel _failLb = null;
	public GameObject _clearGo = null;
	public UILabel _clearLb = null;

	// The reels of the lines other than the centre stop on no pattern
	static readonly int[] TopStops = { 1, 2, 4 };
	static readonly int[] BottomStops = { 4, 2, 1 };
	static readonly int[] FillerStops = { 2, 4, 5, 1 };

	private int _missionId = -1;
	private int _nextSlotPatternId = -1;
	private MissionAcquiredItemCvData _acquiredItemCvData = null;
	private bool _isCleared = false;

	private void Awake()
	{
		AwakeUi(UiId.MissionUi);
	}

	public override void ActivateAndUpdateAfterMove(IUiData uiData)
	{
		base.ActivateAndUpdateAfterMove(uiData);

		_missionId = (uiData as MissionUiData)._missionId;
		_isCleared = false;
		NGUITools.SetActive(_failGo, false);
		NGUITools.SetActive(_clearGo, false);
		_resultLb.text = string.Empty;
		ClCvEventMgr.SendReqGetInfoEvent_ConquestMachUi(eventArgs => {
			_nextSlotPatternId = (eventArgs as ClCvEventMgr.ResGetInfoEvent_ConquestMachUiArgs)._predictedSlotPatterId;
		});
		UpdateUi();
	}

	void UpdateUi()
	{
		ClCvEventMgr.SendReqMissionDataCvEvent(new ClCvEventMgr.ReqMissionDataCvEventArgs(_missionId), eventArgs => {
			MissionDataCv missionDataCv = (eventArgs as ClCvEventMgr.ResMissionDataCvEventArgs)._missionDataCv;
			MissionDbData missionDbData = MissionDbMgr.Instance.GetMissionDbData(_missionId);
			_coinLb.text = CapDbMgr.GetCap("mission_coin", (long)missionDataCv._coin);
			_conquestLb.text = CapDbMgr.GetCap("mission_conquest", missionDataCv._curConquestValue, missionDbData.GetConquestValue(missionDataCv._missionLv));
			bool isOutOfCoins = (long)missionDataCv._coin < missionDbData.GetCoinPerSpin(missionDataCv._missionLv)
				&& missionDataCv._prevMissionEventType != MissionEventType.ReplayEvent;
			if (isOutOfCoins && !_isCleared)
			{
				_failLb.text = CapDbMgr.GetCap("mission_fail", ClCvCommonInterface.Instance._clCtrl.GetReqEnergy(_missionId, missionDataCv._missionLv), ClCvCommonInterface.Instance._clCtrl.GetCurEnergy());
			}
			NGUITools.SetActive(_failGo, isOutOfCoins && !_isCleared);
			NGUITools.SetActive(_spinBt, !isOutOfCoins && !_isCleared);
		});
	}

	public void HandleClickSpinBt()
	{
		ClientViewConst._soundMgrCtrl.OneShotPlay("system_button");
		ClCvEventMgr.SendReqCmStartSpinEvent(null);

		Dictionary<SlotMatchLineType, List<int>> stops = new Dictionary<SlotMatchLineType, List<int>>();
		stops[SlotMatchLineType.Top] = new List<int>(TopStops);
		// A tutorial's spin stops on its scripted pattern, with its forced results (issue 17)
		RbCmdMissionBattleInfo forced = GetSceneEventUiCtrl().GetForcedMissionBattleInfo();
		int forcedSlotPatternId = GetSceneEventUiCtrl().GetForcedSlotPatternId(MissionDbMgr.Instance.GetMissionDbData(_missionId).cmSlotPatternGrpId);
		stops[SlotMatchLineType.Center] = GetStops(forcedSlotPatternId >= 0 ? forcedSlotPatternId : _nextSlotPatternId);
		stops[SlotMatchLineType.Bottom] = new List<int>(BottomStops);
		_reelLb.text = string.Join(" ", stops[SlotMatchLineType.Center]);
		ClCvEventMgr.SendReqCmResultDataCvEvent((forced != null)
			? new ClCvEventMgr.ReqCmResultDataCvEventArgs(_missionId, SmModeType.NewNormal, null, stops, forced.conquestValue, forced.forcedDnaGet, forced.forcedCardReward, forced.cardRewardArgs)
			: new ClCvEventMgr.ReqCmResultDataCvEventArgs(_missionId, SmModeType.NewNormal, null, stops), HandleResCmResultDataCvEvent);
	}

	// The centre line that makes the pattern: matchCount of its slot, the rest of other slots, none twice
	List<int> GetStops(int slotPatternId)
	{
		MissionDbData missionDbData = MissionDbMgr.Instance.GetMissionDbData(_missionId);
		CmSlotPatternDataDb pattern = CmSlotPatternDbMgr.Instance.GetCmSlotPatternDataDb(missionDbData.cmSlotPatternGrpId, slotPatternId);
		List<int> stops = new List<int>();
		int matchCount = (pattern != null) ? pattern.matchCount : 0;
		for (int i = 0; i < matchCount; i++)
		{
			stops.Add(pattern.matchSlotId);
		}
		foreach (int filler in FillerStops)
		{
			if (stops.Count < 3 && (pattern == null || filler != pattern.matchSlotId))
			{
				stops.Add(filler);
			}
		}
		return stops;
	}

	void HandleResCmResultDataCvEvent(System.EventArgs eventArgs)
	{
		ClCvEventMgr.ResCmResultDataCvEventArgs args = eventArgs as ClCvEventMgr.ResCmResultDataCvEventArgs;
		SmResultDataCv result = args._smResultDataCv;
		_nextSlotPatternId = result._nextSlotPatternIdPredicted;

		string text = CapDbMgr.GetCap("mission_pattern", CmSlotPatternDbMgr.GetCmSlotPattern(result._slotPatternId));
		MissionEventSvResultDataCv cardResult = result as MissionEventSvResultDataCv;
		if (cardResult != null)
		{
			foreach (CardDataCv cardDataCv in cardResult._cardDataCvList)
			{
				text += " " + CapDbMgr.GetCap(cardDataCv._cardType == CardType.KaizinCard ? "mission_kaizin_card" : "mission_parts_card", (int)cardDataCv._id);
			}
		}
		CmResultDataCv cmResult = result as CmResultDataCv;
		DnaCodeGetCvData dnaCode = (cmResult != null) ? cmResult._conquestEventCvData as DnaCodeGetCvData : null;
		if (dnaCode != null)
		{
			text += " " + CapDbMgr.GetCap("mission_dna_code", dnaCode._dnaCodeDbId);
		}
		if (args._isMaximumMode)
		{
			text += " " + CapDbMgr.GetCap("mission_maximum_mode", args._maximumModeComboCount);
		}
		_resultLb.text = text;

		StartCoroutine(ProcessResult(args._isLvCleared));
	}

	// The spin's coins are added once its result is sent: the screen shows them a frame later
	IEnumerator ProcessResult(bool isLvCleared)
	{
		yield return null;

		if (isLvCleared && !_isCleared)
		{
			_isCleared = true;
			ClCvEventMgr.SendReqCaledMissionAcquiredItemEvent(HandleResCaledMissionAcquiredItemEvent);
		}
		UpdateUi();
	}

	void HandleResCaledMissionAcquiredItemEvent(System.EventArgs eventArgs)
	{
		_acquiredItemCvData = (eventArgs as ClCvEventMgr.ResCaledMissionAcquiredItemEventArgs)._missionAcquiredItemCvData;
		_clearLb.text = CapDbMgr.GetCap("mission_result", _acquiredItemCvData._coin, (long)_acquiredItemCvData._money, (int)_acquiredItemCvData._exp,
			(int)_acquiredItemCvData._clearMoney, _acquiredItemCvData._kaizinCardDataList.Count + _acquiredItemCvData._partsCardIdList.Count,
			_acquiredItemCvData._clearItem.Count);
		NGUITools.SetActive(_clearGo, true);
	}

	// The result confirmed: the server gets the rewards, and the screen goes back to the mission's stage
	public void HandleClickConfirmBt()
	{
		ClCvEventMgr.SendReqExitMissionEvent(new ClCvEventMgr.ReqExitMissionEventArgs(true, _acquiredItemCvData), HandleResExitMissionEvent);
	}

	void HandleResExitMissionEvent(System.EventArgs eventArgs)
	{
		ClCvEventMgr.ResExitMissionEventArgs args = eventArgs as ClCvEventMgr.ResExitMissionEventArgs;
		MissionSelectSceneUiData uiData = (args != null)
			? new MissionSelectSceneUiData(UiId.MissionSelectUi, MissionDbMgr.GetStageDbId(args._missionId))
			: new MissionSelectSceneUiData(UiId.AreaSelectUi, -1);
		CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.MissionSelectSceneUi, uiData));
	}

	public void HandleClickReviveBt()
	{
		ClientViewConst._soundMgrCtrl.OneShotPlay("system_button");
		ClCvEventMgr.SendReqResurrectFromEnergyEvent(null, eventArgs => {
			if ((eventArgs as ClCvEventMgr.ResResurrectFromEnergyEventArgs)._notEnoughEnergy)
			{
				ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(CapDbMgr.GetCap("mission_not_enough_energy"));
			}
			UpdateUi();
		});
	}

	// Gives the mission up: nothing is won
	public void HandleClickGiveUpBt()
	{
		ClCvEventMgr.SendReqExitMissionEvent(new ClCvEventMgr.ReqExitMissionEventArgs(false, null), HandleResExitMissionEvent);
	}
}
