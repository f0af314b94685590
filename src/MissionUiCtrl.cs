using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The mission screen: the coins and the conquest value toward the clear, and the conquest machine (_cmUiCtrl),
/// whose lever stops the reels on the pattern that the client logic drew; each result plays its effects (the
/// pattern's, the maximum mode's). Out of coins the fail pop-up offers the revival with energy; cleared, the
/// result pop-up, which leaves for the mission select.
/// </summary>
public class MissionUiCtrl : UiCtrl
{
	public UILabel _coinLb = null;
	public UILabel _conquestLb = null;
	public UILabel _resultLb = null;
	public SlotMachUiCtrl _cmUiCtrl = null;

	// The reels of the lines other than the centre stop on no pattern
	static readonly int[] TopStops = { 1, 2, 4 };
	static readonly int[] BottomStops = { 4, 2, 1 };
	static readonly int[] FillerStops = { 2, 4, 5, 1 };

	private int _missionId = -1;
	private int _nextSlotPatternId = -1;
	private int _missionLv = 0;
	private bool _isCleared = false;
	private int _prevConquestValue = -1;
	private bool _isMaximumMode = false;
	private List<int> _centerStops = null;
	private BattleResultType _battleResultType = BattleResultType.InvalidResultType;

	private void Awake()
	{
		AwakeUi(UiId.MissionUi);
	}

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);

		_cmUiCtrl.Init();
	}

	protected override void InitEventHandler()
	{
		base.InitEventHandler();

		CvEventMgr.HandleUpdateMissionUiEvent = eventArgs => UpdateUi();
		CvEventMgr.HandleClickMissionFailUiConfirmBtEvent = HandleClickMissionFailUiConfirmBtEvent;
	}

	protected override void UninitEventHandler()
	{
		base.UninitEventHandler();

		CvEventMgr.HandleUpdateMissionUiEvent = null;
		CvEventMgr.HandleClickMissionFailUiConfirmBtEvent = null;
	}

	public override void ActivateAndUpdateAfterMove(IUiData uiData)
	{
		base.ActivateAndUpdateAfterMove(uiData);

		MissionUiData missionUiData = uiData as MissionUiData;
		_missionId = missionUiData._missionId;
		_isMaximumMode = missionUiData._isMaximumMode;
		_isCleared = false;
		_prevConquestValue = -1;
		_battleResultType = missionUiData._battleResultType;
		_resultLb.text = string.Empty;
		ClCvEventMgr.SendReqGetInfoEvent_ConquestMachUi(eventArgs => {
			_nextSlotPatternId = (eventArgs as ClCvEventMgr.ResGetInfoEvent_ConquestMachUiArgs)._predictedSlotPatterId;
		});
		UpdateUi();
	}

	// The coins and the conquest value; out of coins the fail pop-up, else the machine is ready for a spin
	void UpdateUi()
	{
		ClCvEventMgr.SendReqMissionDataCvEvent(new ClCvEventMgr.ReqMissionDataCvEventArgs(_missionId), eventArgs => {
			MissionDataCv missionDataCv = (eventArgs as ClCvEventMgr.ResMissionDataCvEventArgs)._missionDataCv;
			MissionDbData missionDbData = MissionDbMgr.Instance.GetMissionDbData(_missionId);
			_missionLv = missionDataCv._missionLv;
			_coinLb.text = CapDbMgr.GetCap("mission_coin", (long)missionDataCv._coin);
			_conquestLb.text = CapDbMgr.GetCap("mission_conquest", missionDataCv._curConquestValue, missionDbData.GetConquestValue(missionDataCv._missionLv));
			bool isOutOfCoins = (long)missionDataCv._coin < missionDbData.GetCoinPerSpin(missionDataCv._missionLv)
				&& missionDataCv._prevMissionEventType != MissionEventType.ReplayEvent;
			// A clear that the battle came back with (an ACD battle's conquest) shows, as a spin's result does
			bool isBattleCleared = _battleResultType != BattleResultType.InvalidResultType
				&& missionDataCv._curConquestValue >= missionDbData.GetConquestValue(missionDataCv._missionLv);
			_battleResultType = BattleResultType.InvalidResultType;
			if (isBattleCleared && !_isCleared)
			{
				_isCleared = true;
				_cmUiCtrl.HandleDeactivateEvent();
				ClCvEventMgr.SendReqCaledMissionAcquiredItemEvent(HandleResCaledMissionAcquiredItemEvent);
			}
			else if (!_isCleared && isOutOfCoins)
			{
				_cmUiCtrl.HandleDeactivateEvent();
				ActivateQueuedPopUpUi(new MissionFailUiData(UiId.PopUpUi_MissionFail, this, _missionLv));
			}
			else if (!_isCleared)
			{
				_cmUiCtrl.HandleActivateEvent();
			}
			// The conquest value reaching the mission's raid meets its raid boss
			bool isRaidMet = _prevConquestValue >= 0 && _prevConquestValue < missionDbData.raidConquestValue && missionDataCv._curConquestValue >= missionDbData.raidConquestValue;
			_prevConquestValue = missionDataCv._curConquestValue;
			if (isRaidMet)
			{
				ClCvEventMgr.SendReqEnterRaidBattleEvent(new ClCvEventMgr.ReqEnterRaidBattleEventArgs(false, missionDataCv._curConquestValue), HandleResEnterRaidBattleEvent);
			}
		});
	}

	void HandleResEnterRaidBattleEvent(System.EventArgs eventArgs)
	{
		CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.Battle_RaidBattleUi, (eventArgs as ClCvEventMgr.ResEnterRaidBattleEventArgs)._raidBattleUiData));
	}

	// The raid rooms that the mission can join
	public void HandleClickRaidListBt()
	{
		ClientViewConst._soundMgrCtrl.OneShotPlay("system_button");
		CvEventMgr.SendActivatePopUpEvent(new CvEventMgr.ActivatePopUpEventArgs(new RaidListPopUpUiData()));
	}

	// The patterns that the reels' stops make
	public void HandleClickSlotInfoBt()
	{
		ClientViewConst._soundMgrCtrl.OneShotPlay("system_button");
		CvEventMgr.SendActivatePopUpEvent(new CvEventMgr.ActivatePopUpEventArgs(new MissionMatchSlotInfoPopUpUiData(UiId.PopUpUi_MissionMatchSlotInfoUi, SlotMachType.ConquestMach)));
	}

	// The machine's lever: the reels stop on the pattern drawn (a tutorial's on its scripted one)
	public void HandleClickSpinBt()
	{
		if (_cmUiCtrl.IsSpinReady() == false)
		{
			return;
		}
		_cmUiCtrl.HandleDeactivateEvent();
		ClientViewConst._soundMgrCtrl.OneShotPlay("system_button");
		ClCvEventMgr.SendReqCmStartSpinEvent(null);

		Dictionary<SlotMatchLineType, List<int>> stops = new Dictionary<SlotMatchLineType, List<int>>();
		stops[SlotMatchLineType.Top] = new List<int>(TopStops);
		// A tutorial's spin stops on its scripted pattern, with its forced results
		RbCmdMissionBattleInfo forced = GetSceneEventUiCtrl().GetForcedMissionBattleInfo();
		int forcedSlotPatternId = GetSceneEventUiCtrl().GetForcedSlotPatternId(MissionDbMgr.Instance.GetMissionDbData(_missionId).cmSlotPatternGrpId);
		_centerStops = GetStops(forcedSlotPatternId >= 0 ? forcedSlotPatternId : _nextSlotPatternId);
		stops[SlotMatchLineType.Center] = _centerStops;
		stops[SlotMatchLineType.Bottom] = new List<int>(BottomStops);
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

	// The reels stop one by one on the centre line, then the result shows
	void HandleResCmResultDataCvEvent(System.EventArgs eventArgs)
	{
		List<SlotIdData> stopSlotIdDataList = new List<SlotIdData>();
		for (int i = 0; i < _centerStops.Count; i++)
		{
			stopSlotIdDataList.Add(new SlotIdData(i, _centerStops[i]));
		}
		_cmUiCtrl.StartSpin(stopSlotIdDataList, () => ShowResult(eventArgs as ClCvEventMgr.ResCmResultDataCvEventArgs));
	}

	void ShowResult(ClCvEventMgr.ResCmResultDataCvEventArgs args)
	{
		SmResultDataCv result = args._smResultDataCv;
		_nextSlotPatternId = result._nextSlotPatternIdPredicted;

		CmSlotPattern cmSlotPattern = CmSlotPatternDbMgr.GetCmSlotPattern(result._slotPatternId);
		string text = CapDbMgr.GetCap("mission_pattern", cmSlotPattern);
		MissionEventSvResultDataCv cardResult = result as MissionEventSvResultDataCv;
		if (cardResult != null)
		{
			foreach (CardDataCv cardDataCv in cardResult._cardDataCvList)
			{
				text += " " + CapDbMgr.GetCap(cardDataCv._cardType == CardType.KaizinCard ? "mission_kaizin_card" : "mission_parts_card", (int)cardDataCv._id);
			}
		}

		// The pattern's effect; a danger pattern's battle opens instead (below)
		int grpId = MissionDbMgr.Instance.GetMissionDbData(_missionId).cmSlotPatternGrpId;
		if (cmSlotPattern != CmSlotPattern.ThreeDanger && CmSlotPatternDbMgr.Instance.GetWinType(grpId, result._slotPatternId) != CmSlotPatternWinType.Lose)
		{
			ActivateQueuedPopUpUi(new CmPatternSfxUiData(cmSlotPattern, cmSlotPattern.ToString()));
		}
		CmResultDataCv cmResult = result as CmResultDataCv;
		DnaCodeGetCvData dnaCode = (cmResult != null) ? cmResult._conquestEventCvData as DnaCodeGetCvData : null;
		if (dnaCode != null)
		{
			text += " " + CapDbMgr.GetCap("mission_dna_code", dnaCode._dnaCodeDbId);
			ActivateQueuedPopUpUi(new DnaCodePopUpUiData(UiId.PopUpUi_DnaCodePopUpUi, dnaCode._dnaCodeDbId, true));
		}
		// The maximum mode's start, each further combo, and its end
		if (args._isMaximumMode)
		{
			text += " " + CapDbMgr.GetCap("mission_maximum_mode", args._maximumModeComboCount);
			ActivateQueuedPopUpUi(_isMaximumMode ? (PopUpUiData)new MaximumModeContinueSfxPopUpUiData(args._maximumModeComboCount) : new MaximumModeStartSfxPopUpUiData());
		}
		else if (_isMaximumMode)
		{
			ActivateQueuedPopUpUi(new MaximumModeStopSfxPopUpUiData());
		}
		_isMaximumMode = args._isMaximumMode;
		_resultLb.text = text;

		// A danger pattern opens its battle, which comes back to the mission
		AcdBattleSmResultDataCv acdBattle = result as AcdBattleSmResultDataCv;
		if (acdBattle != null)
		{
			ClCvEventMgr.SendReqEnterAcdBattleEvent(new ClCvEventMgr.ReqEnterAcdBattleEventArgs(acdBattle._kaizinCardList.ConvertAll(k => new BattleKaizinCardData(k, 1)), _missionId, acdBattle._slotPatternId, false),
				e => CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.BattleSceneUi, (e as ClCvEventMgr.ResEnterAcdBattleEventArgs)._acdBattleUiData, null)));
			return;
		}
		StartCoroutine(ProcessResult(args._isLvCleared));
	}

	void ActivateQueuedPopUpUi(PopUpUiData uiData)
	{
		CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(uiData));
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

	// The clear's effect, then the result popup, which leaves the mission; a level that the result's exp reaches comes after it
	void HandleResCaledMissionAcquiredItemEvent(System.EventArgs eventArgs)
	{
		MissionAcquiredItemCvData cvData = (eventArgs as ClCvEventMgr.ResCaledMissionAcquiredItemEventArgs)._missionAcquiredItemCvData;
		int missionId = _missionId;
		int missionLv = _missionLv;
		ActivateQueuedPopUpUi(new ActivateMissionClearUiData(UiId.PopUpUi_MissionClear, missionId, cvData._clearItem.Count > 0, () => {
			ActivateQueuedPopUpUi(new MissionRewardCalUiData(UiId.PopUpUi_MissionAcquiredItemCal, cvData, missionId, missionLv));
			LeaderDataCv leader = ClCvCommonInterface.Instance._clCtrl.GetLeaderDataCv();
			int oldLv = LevelDbMgr.Instance.GetLvByExp(leader._exp);
			int newLv = LevelDbMgr.Instance.GetLvByExp(leader._exp + (int)cvData._exp);
			if (newLv > oldLv)
			{
				int maxEnergy = ClCvCommonInterface.Instance._clCtrl.GetMaxEnergy() + LevelDbMgr.Instance.GetLevelDataDbByLv(newLv).maxEnergy - LevelDbMgr.Instance.GetLevelDataDbByLv(oldLv).maxEnergy;
				ActivateQueuedPopUpUi(new LvUpPopUpUiData(UiId.PopUpUi_LvUp, newLv, leader._leaderId, (int)leader._agitId, leader._costumeId, maxEnergy));
			}
		}));
	}

	void HandleResExitMissionEvent(System.EventArgs eventArgs)
	{
		ClCvEventMgr.ResExitMissionEventArgs args = eventArgs as ClCvEventMgr.ResExitMissionEventArgs;
		MissionSelectSceneUiData uiData = (args != null)
			? new MissionSelectSceneUiData(UiId.MissionSelectUi, MissionDbMgr.GetStageDbId(args._missionId))
			: new MissionSelectSceneUiData(UiId.AreaSelectUi, -1);
		CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.MissionSelectSceneUi, uiData));
	}

	// The fail pop-up's way back (no revival): the mission is given up, nothing is won
	void HandleClickMissionFailUiConfirmBtEvent(System.EventArgs eventArgs)
	{
		ClCvEventMgr.SendReqExitMissionEvent(new ClCvEventMgr.ReqExitMissionEventArgs(false, null), HandleResExitMissionEvent);
	}
}
