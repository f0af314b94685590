/*
 * Holds a mission's state and lifecycle, split across this file and the handler file. Init creates
 * the ceiling system and managers, and InitHandler then binds the handlers into the static event
 * slots; the ceiling system's handlers need the instance Init creates, so Init must come first.
 * SendEnterMissionEvent starts a new mission or resumes one from save data, restoring maximum-mode
 * state. ExitMission resets the managers afterwards. The helpers draw random event entries and
 * enemies from the mission DB, credit card rewards to _missionAcquiredItemData, and wrap conquest
 * results from _missionEventMgr.
 */
using System.Collections.Generic;
using SecureTypeForUnity;
using UnityEngine;

public partial class MissionScene : Scene {
    /// <summary>
    /// -1 means no mission is active. SendEnterMissionEvent sets it and ExitMission resets it, and
    /// DB lookups in the handlers use it.
    /// </summary>
    private int _missionId = -1;

    public InGameScene _inGameScene;
    public SpinCountMgr _spinCountMgr;
    private CmSlotPatternProbMgr _cmSlotPatternProbMgr;
    public MissionAcquiredItemData _missionAcquiredItemData = new MissionAcquiredItemData();
    private MissionEventMgr _missionEventMgr;
    public SlotMachCeilingSystem _slotMachCelingSystem { get; private set; }
    private int _maxAvailableResurrectionCount = 0;
	/// <summary>
	/// Last resolved spin event; a ReplayEvent makes the following spin free.
	/// </summary>
	private MissionEventType _prevMissionEventType = MissionEventType.Invalid;
	
	#region 最大化モード


    /// <summary>
    /// Only this class changes the mode flag and the combo count. The combo runs from 0 up to 6
    /// while the mode is on.
    /// </summary>
    public bool _isMaximumMode { get; private set; }
    public int _maximumModeComboCount { get; private set; }
    /// <summary>
    /// Collects the coins and cards gained during maximum mode so StopMaximumMode can pay them
    /// again as a bonus.
    /// </summary>
    public MaximumModeAcquiredItemData _maximumModeAcquiredItemData = new MaximumModeAcquiredItemData();
    /// <summary>
    /// Holds up to six patterns precomputed when maximum mode starts, indexed by the combo count.
    /// </summary>
    public List<int> _maximumModeSlotPatternIdList = new List<int>();

	#endregion


    public MissionScene(ClientLogic clientLogic, InGameScene inGameScene) : base(clientLogic, SceneId.MissionScene) {
        _inGameScene = inGameScene;

        this._isMaximumMode = false;
    }

    public int GetMissionId() {
        return this._missionId;
    }

    /// <summary>
    /// The ceiling system is created anew on every Init, so its counts start from scratch.
    /// </summary>
    override public void Init() {
        _slotMachCelingSystem = new SlotMachCeilingSystem(CelingSystemMachType.CONQUEST_MACH);

        base.Init();

        _spinCountMgr = new SpinCountMgr();
        _cmSlotPatternProbMgr = new CmSlotPatternProbMgr(this._inGameScene);

        _missionEventMgr = new MissionEventMgr(_clientLogic, this);
    }
    
    /// <summary>
    /// Each assignment replaces whatever handler the static slot held, so the most recently
    /// initialised scene receives these events.
    /// </summary>
    override public void InitHandler() {
        base.InitHandler();
        
        ClCvEventMgr.HandleReqMissionDataCvEvent = new EventHandlerWithArgs(HandleReqMissionDataCvEvent);
        ClCvEventMgr.HandleReqCmUiActivateDataEvent = new EventHandlerWithArgs(HandleReqCmUiActivateDataEvent);
        ClCvEventMgr.HandleReqCmResultDataCvEvent = new EventHandlerWithArgs(HandleReqCmResultDataCvEvent);
        ClCvEventMgr.HandleReqEnterMissionEvent         = new EventHandlerWithArgs(HandleReqEnterMissionEvent);
        ClCvEventMgr.HandleReqProgressNextModeEvent     = new EventHandlerWithArgs(HandleReqProgressNextModeEvent);
        ClCvEventMgr.HandleReqCaledMissionAcquiredItemEvent = new EventHandlerWithArgs(HandleReqCaledMissionAcquiredItemEvent);
        ClCvEventMgr.HandleReqExitMissionEvent = new EventHandlerWithArgs(HandleReqExitMissionEvent);
        ClCvEventMgr.HandleReqResurrectFromEnergyEvent = new EventHandlerWithArgs(HandleReqResurrectFromEnergyEvent);
        ClCvEventMgr.HandleReqGetInfoEvent_MissionFailUi = new EventHandlerWithArgs(HandleReqGetInfoEvent_MissionFailUi);
        ClCvEventMgr.HandleReqGetInfoEvent_ConquestMachUi = new EventHandlerWithArgs(HandleReqGetInfoEvent_ConquestMachUi);
        ClCvEventMgr.HandleReqRequestFriendToOtherPlayerEvent = new EventHandlerWithArgs(HandleReqRequestFriendToOtherPlayerEvent);
        ClCvEventMgr.HandleIgnoreOtherPlayerEvent = new EventHandlerWithArgs(HandleIgnoreOtherPlayerEvent);
        ClCvEventMgr.HandleReqCmStartSpinEvent = new EventHandlerWithArgs(HandleReqCmStartSpinEvent);
        ClCvEventMgr.HandleReqActivityMissionNormalItemsEvent = new EventHandlerWithArgs(HandleReqActivityMissionNormalItemsEvent);

        ClEventMgr.HandleApplyBattleRewardDataEvent = new EventHandlerWithArgs(this.HandleApplyBattleRewardDataEvent);
        ClEventMgr.HandleBattleLoseEvent = new EventHandlerWithArgs(this.HandleBattleLoseEvent);

        ClEventMgr.HandleCalcMaximumModeAcquiredItemDataEvent = new EventHandlerWithArgs(this.HandleCalcMaximumModeAcquiredItemDataEvent);

        _slotMachCelingSystem.InitHandler();
    }

    /// <summary>
    /// Enters a mission either fresh or from save data, then preloads the DBs and prepares the
    /// action recorder on both paths, even when entry failed.
    /// </summary>
    public void SendEnterMissionEvent(
        int missionId,
        EnterMissionResultType enterMissionType,
        int startMissionLv = -1,
        InGameSaveData inGameSaveData = null,
        BattleSaveData battleSaveData = null,
		int conquestValue = 0
    ) {
        this._missionId = missionId;
        {
            // A scene event action starts only on a successful entry into a mission with no server
            // record yet.
            var missionData = _clientLogic._worldData.GetMissionSvData(this._missionId);
            if( missionData == null && enterMissionType == EnterMissionResultType.Done ){
                ClCvCommonInterface._sceneEvtUiCtrl.StartSceneEventActionData( this._missionId);
            }
        }
		// Maximum mode is cleared first; only the resume path restores it from the save.
		this._isMaximumMode = false;
        this._maximumModeComboCount = 0;
        
        this._inGameScene._slotMachControlType = SaveMgr.LoadAutoMode();

        var normalItemIdList = this._clientLogic._normalItemMgr.GetActivityMissionNormalItems();
        // The slot-pattern probabilities can change with the active normal items, so this is
        // checked before the managers start.
        this._cmSlotPatternProbMgr.CheckAndChangeCmSlotPatternProb(normalItemIdList);

        // The resume path restores levels, acquired items, managers, the spin count, DNA state and
        // maximum mode from the save.
        if( inGameSaveData != null) {
            _inGameScene._missionLvMgr.Init(inGameSaveData);
            _inGameScene._missionDataCl.Init(inGameSaveData, conquestValue);

            this._missionAcquiredItemData.Reset();
            this._missionAcquiredItemData.Init(missionId, inGameSaveData);

            this._cmSlotPatternProbMgr.Start();
            _inGameScene._missionDropItemLvMgr.Start();

            _inGameScene._smModeMgr.Start();
            _inGameScene._smModeMgr.Init(inGameSaveData);

            _spinCountMgr.Init(inGameSaveData);
			
			_clientLogic._dnaCodeMgr.InitFromSaveData(inGameSaveData);

            //最大化モード関連
            {
                this._isMaximumMode = inGameSaveData._isMaximumMode;
                this._maximumModeComboCount = inGameSaveData._maximumModeComboCount;
                this._maximumModeSlotPatternIdList.Clear();
                if( inGameSaveData._maximumModeSlotPatternIdList != null )
                {
                    this._maximumModeSlotPatternIdList.AddRange( inGameSaveData._maximumModeSlotPatternIdList );
                }
                // A null guard before the saved maximum-mode items are copied in.
                if( this._maximumModeAcquiredItemData == null ){
                    this._maximumModeAcquiredItemData = new MaximumModeAcquiredItemData();
                }
                this._maximumModeAcquiredItemData._coin = inGameSaveData._maximumModeCoin;
                // Saved card ids become CardDataCv entries marked as not new.
                this._maximumModeAcquiredItemData._kaizinCardIdList = new List<CardDataCv>();
                foreach( var kaizinCardDbId in inGameSaveData._maximumModeKaizinCardDbIdList ){
                    this._maximumModeAcquiredItemData._kaizinCardIdList.Add( new CardDataCv( CardType.KaizinCard, kaizinCardDbId, false) );
                }
                this._maximumModeAcquiredItemData._partsCardIdList = new List<CardDataCv>();
                foreach( var partsCardDbId in inGameSaveData._maximumModePartsCardDbIdList ){
                    this._maximumModeAcquiredItemData._partsCardIdList.Add( new CardDataCv( CardType.PartsCard, partsCardDbId, false) );
                }
            }
            
			// A save taken during a battle goes straight back into the battle; the view then moves
			// to the battle UI instead of receiving the enter response.
			if( inGameSaveData._isAcdBattle ){
                _clientLogic._normalItemMgr.UpdateActiveBattleBuffItem(battleSaveData);
                ClCvEventMgr.SendReqEnterAcdBattleEvent(
                    new ClCvEventMgr.ReqEnterAcdBattleEventArgs(
                    inGameSaveData._opponentBattleKaizinCardDataList,
                    this._missionId,
                    inGameSaveData._cmSlotPatternDbId,
                    false,
                    inGameSaveData,
                    battleSaveData),
                    (eventArgs) => {
                        var args = eventArgs as ClCvEventMgr.ResEnterAcdBattleEventArgs;

                        CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.BattleSceneUi, args._acdBattleUiData, null));
                    }
                );
			} else {
                InventoryScene inventoryScene = this._clientLogic.GetScene(SceneId.InventoryScene) as InventoryScene;
                var kaizinStoneCount = inventoryScene.GetItemCount(1L);

				ClCvEventMgr.SendResEnterMissionEvent(
					new ClCvEventMgr.ResEnterMissionEventArgs(
						missionId,
						enterMissionType,
                        kaizinStoneCount,
                        this._isMaximumMode,
                        this._maximumModeComboCount
				));
			}
        }
        else
        {
            // A fresh entry always sets the start level. Items and managers are reset and started
            // only when entry succeeded, and the response reports maximum mode off.
            _inGameScene._missionLvMgr.Init(startMissionLv);

            if( enterMissionType == EnterMissionResultType.Done ){
                this._missionAcquiredItemData.Reset();
                this._missionAcquiredItemData.Init(missionId, null);

                this._cmSlotPatternProbMgr.Start();
                _inGameScene._missionDropItemLvMgr.Start();


                _inGameScene._smModeMgr.Start();
            }

            _inGameScene._missionDataCl.Init(_inGameScene._missionLvMgr.GetMissionLv(), conquestValue);

            InventoryScene inventoryScene = this._clientLogic.GetScene(SceneId.InventoryScene) as InventoryScene;
            var kaizinStoneCount = inventoryScene.GetItemCount(1L);

            ClCvEventMgr.SendResEnterMissionEvent(
                new ClCvEventMgr.ResEnterMissionEventArgs(
                    missionId,
                    enterMissionType,
                    kaizinStoneCount,
                    false,
                    0
            ));
        }

        // 事前ロード．
        Db.Instance.PreLoadMissionEvent(missionId);
        Db.Instance.PreLoad(DbId.CmSlotPatternDb);
        Db.Instance.PreLoad(DbId.MissionDropItemLvDb);
        Db.Instance.PreLoad(DbId.CmSlotPatternConditionDb);

        ClientActionRecorder.PrepareRecord();
    }

    /// <summary>
    /// Draws random entries from a mission event's probability list and appends them to the
    /// caller's list.
    /// </summary>
    public void GetMissionEventDataCvList(long missionEventId, int slotPatternId, List<MissionEventCvData> missionEventDataCvList) {
        var missionEventData = MissionEventDbMgr.Instance.GetMissionEventData(missionEventId);

        // Weights are keyed by position, so a drawn key indexes back into probList.
        var probList = new List<ProbData>();
        missionEventData.GetProbList(probList);
        
        var playerProbList = new List<KeyValuePair<int, float>>();
        for(int i=0; i<probList.Count; i++) {
            var probData = probList[i];
            playerProbList.Add(new KeyValuePair<int, float>(i, probData.prob));
        }

        // With minCount below maxCount the count comes from GetRandomInt(minCount, maxCount + 1),
        // and with equal counts it is exactly minCount. If minCount is greater than maxCount,
        // nothing is drawn.
        int selectCount = 0;
        if(missionEventData.minCount < missionEventData.maxCount) {
            selectCount = ClientCommonFunc.GetRandomInt(missionEventData.minCount, missionEventData.maxCount+1);
        }
        else if(missionEventData.minCount == missionEventData.maxCount) {
            selectCount = missionEventData.minCount;
        }

		var missionDbData = MissionDbMgr.Instance.GetMissionDbData(this._missionId);

        // The pattern group comes from this._missionId, not a parameter, so a mission must be
        // active.
        for(int i=0; i<selectCount; i++) {
            //何を引っ張ってくるかを決める必要がある。
            var selectedIndex = ClientCommonFunc.GetRandomKeyByProb(playerProbList, false);
            var probData = probList[selectedIndex];

            var cmSlotPatternDataDb = CmSlotPatternDbMgr.Instance.GetCmSlotPatternDataDb(missionDbData.cmSlotPatternGrpId, slotPatternId);

            MissionEventCvData missionEventCvData = null;
            // The slot pattern's event type decides the entry's class; AcdBattle entries also
            // carry the level used for enemies.
            if (cmSlotPatternDataDb.eventType == MissionEventType.AcdBattle) {
                missionEventCvData = new AcdBattleEventCvData(cmSlotPatternDataDb.eventType, probData.id, probData.lv);
            }
            else {
                missionEventCvData = new MissionEventCvData(cmSlotPatternDataDb.eventType, new SecureInt(probData.id));
            }

            missionEventDataCvList.Add(missionEventCvData);
        }
    }

    // ミッションの突入条件．技術的エネルギーを返す．
    public int GetReqEnergy(int missionDbId, int missionLv) {
        // The required energy depends on the mission and the player's exp, read from the level DB.
        int reqEnergy = LevelDbMgr.Instance.GetReqMissionEnegrgy(missionDbId, this._clientLogic._player._exp);

        return reqEnergy;
    }
    
    /// <summary>偶数機系から与えられたイベント IDをもとに，とったカードを決める．</summary>
    void ApplyRewardData(List<MissionEventCvData> missionEventDataCvList, List<CardDataCv> cardDataCvList) {
        {
            // カードを取得したかどうか判定する．
            // カードの取得はイベントによって挙動が異なるので注意．
            foreach ( var missionEventDataCv in missionEventDataCvList) {
                // Entries of any other event type are skipped.
                switch (missionEventDataCv._type) {
                    case MissionEventType.PartsCardReward: 
                        {
                            this._missionAcquiredItemData.AddPartsCard(missionEventDataCv._id);
                            var partsCardDataCv = new CardDataCv(CardType.PartsCard, missionEventDataCv._id, false);
                            cardDataCvList.Add(partsCardDataCv);

                            // 最大化モード用にバックアップ取っときます．
                            if ( this._isMaximumMode) {
                                // In maximum mode the card is also stored so StopMaximumMode can
                                // grant it again.
                                this._maximumModeAcquiredItemData._partsCardIdList.Add(partsCardDataCv);
                            }
                        }
                        break;
                    case MissionEventType.KaizinCardReward: 
                        {
                            this._missionAcquiredItemData.AddKaizinCard(missionEventDataCv._id);
                            var kaizinCardDataCv = new CardDataCv(CardType.KaizinCard, missionEventDataCv._id, false);
                            cardDataCvList.Add(kaizinCardDataCv);

                            // 最大化モード用にバックアップ取っときます．
                            if ( this._isMaximumMode) {
                                this._maximumModeAcquiredItemData._kaizinCardIdList.Add(kaizinCardDataCv);
                            }
                        }
                        break;
                }
            }
            
        }
    }

    /// <summary>
    /// Turns the drawn enemy entries into opponent KaizinCardData for an AcdBattle.
    /// </summary>
    public void GetEnemyList(int missionId, int slotPatternId, List<KaizinCardData> enemyKaizinCardList) {
        MissionDbData missionDbData = MissionDbMgr.Instance.GetMissionDbData(missionId);
        int missionLv = this._inGameScene._missionLvMgr.GetMissionLv();

        long enemyEventId = missionDbData.GetEnemyEventId(missionLv, slotPatternId);
        List<MissionEventCvData> missionEventDataCvList = new List<MissionEventCvData>();
        GetMissionEventDataCvList(enemyEventId, slotPatternId, missionEventDataCvList);

        for (int i = 0; i < missionEventDataCvList.Count; i++) {
            // The cast needs the pattern's event type to be AcdBattle, since only then does
            // GetMissionEventDataCvList create AcdBattleEventCvData. The loop index i becomes the
            // enemy's position.
            AcdBattleEventCvData acdBattleEventCvData = missionEventDataCvList[i] as AcdBattleEventCvData;
            long enemyNo = ClientCommonFunc.GetUniqueEnemyNo();
            float lv = acdBattleEventCvData._lv;
            long id = acdBattleEventCvData._id;
            var enemyKaizinCardData = new KaizinCardData(ActorType.Opponent, OpponentType.Enemy, enemyNo, (int)id, i, lv);
            enemyKaizinCardList.Add(enemyKaizinCardData);
        }

        if (RbDebug._setting._isDebug) {
            string str = string.Empty;
            foreach (var enemyKaizinCardData in enemyKaizinCardList) {
                str += enemyKaizinCardData._id.ToString();
                str += ", ";
            }
        }
    }
	
	/// <summary>
	/// Wraps the caller's callback. When _missionEventMgr delivers the conquest data, a
	/// CmResultDataCv is built with the slot data and predicted pattern and passed on. The reward
	/// fields are read at the time the callback runs.
	/// </summary>
	void HandleConquestEvent(
		CmSlotPatternDataDb cmSlotPatternDb,
		List<SlotIdData> slotIdDataList,
		int slotPatternId,
		int curEnergy,
		long coinAfterSpin,
		int missionId,
		SlotMatchLineType slotMatchLine,
        Dictionary<SlotMatchLineType, List<SlotIdData>> slotIdDataListDict,
        int slotPatternIdPredicted,
        HandleMissionEventCb cb
	) {
        CheckAndGetConquestEventCvDataCb conquestEventCvDataCb = (ConquestEventCvData cvData) => {
            var smResultDatCv = new CmResultDataCv(
                                cmSlotPatternDb.eventType,
                                slotPatternId,
                                slotIdDataList,
                                slotMatchLine,
                                this._inGameScene._missionRewardData._money,
                                this._inGameScene._missionRewardData._exp,
                                this._inGameScene._missionRewardData._conquestValue,
                                curEnergy,
								cvData);
            smResultDatCv._slotDataListDict = slotIdDataListDict;
            smResultDatCv._nextSlotPatternIdPredicted = slotPatternIdPredicted;

            cb( smResultDatCv );
        };
		
		this._missionEventMgr.CheckAndGetConquestEventCvData(slotPatternId, missionId, conquestEventCvDataCb);
	}

    /// <summary>ミッションから出たときにやる．</summary>
    protected void ExitMission() {
        {
            // Maximum-mode fields are not touched here; the next SendEnterMissionEvent clears or
            // restores them.
            _spinCountMgr.Reset();
            _inGameScene._missionLvMgr.Reset();
            _cmSlotPatternProbMgr.End();
            _inGameScene._missionDropItemLvMgr.End();
            _inGameScene._missionDataCl.ResetConquestValue();
            _clientLogic._dnaCodeMgr.ResetDnaCodeCountList();
        }

        _missionId = -1;
    }
}
