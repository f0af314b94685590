/*
 * Drives a multi-round battle mission on the client. An enter request either restores state from
 * save data or asks the server to open a mission room, whose reply also supplies the reward list.
 * Enter then builds the user deck and one opponent deck per round, posts a battle start and
 * answers the view. Each won round advances _curRoundIndex and swaps in the next opponent deck,
 * until the last win switches _battleMissionState to Reward, where slot results are built from the
 * reward pattern instead of by the base scene. SaveBattle writes state after entry, each result
 * and each reward, and exit or retreat posts the end calls and resets the fields.
 */
using JsonFx.Json;
using System;
using System.Collections.Generic;
using Entity;

public class BattleMissionScene : BattleScene
{
    /// <summary>
    /// Selects how HandleReqTmResultDataCvEvent answers: Battle defers to the base scene and Reward
    /// builds a fixed result. It is saved and restored with the rest of the battle state.
    /// </summary>
    public BattleMissionState _battleMissionState = BattleMissionState.Battle;
    /// <summary>
    /// Holds -1 while no mission is entered. SendEnterMissionEvent sets it before Enter, which
    /// reads it through GetEnemyDataTable and MakeBattleMissionConditionDamageAdjust.
    /// </summary>
    private int _missionId = -1;
    /// <summary>
    /// Holds one deck per round, in round order, so _curRoundIndex indexes it directly. SaveBattle
    /// stores each deck's guts in this same order.
    /// </summary>
    private List<OpponentKaizinCardDeck> _opponentKaizinCardDeckList = new List<OpponentKaizinCardDeck>();
    /** バトルミッションのラウンド数 */
    public int _curRoundIndex { get; private set; }
    public int _maxRoundCount { get; private set; }
    /** バトルミッションの報酬情報 */
    public MissionAcquiredItemData _missionAcquiredItemData = new MissionAcquiredItemData();
    /** バトル終了後の再抽選演出で止める予定のスロットパターン */
    public TacticsMachSlotPattern _rewardTmSlotPattern;
    /** バトルミッションの報酬リスト */
    public List<RewardQuantity> _battleMissionRewardList { get; private set; }
    /// <summary>
    /// Becomes true after the first reward response and stays true until ExitBattleMission clears
    /// it.
    /// </summary>
    public bool _isRewardAgain;

	public BattleMissionScene(ClientLogic clientLogic)
		: base(clientLogic, SceneId.BattleMissionScene)
	{
        _curRoundIndex = 0;
        _maxRoundCount = 0;
        _battleRewardData = new BattleMissionBattleRewardData();
		_missionId = -1;
        _battleMissionRewardList = new List<RewardQuantity>();
	}

	public override void Init()
	{
		base.Init();
	}

	/// <summary>
	/// Registers this scene's handlers on the shared event manager, replacing whatever delegates
	/// were assigned before. Enter calls it again on the continue path.
	/// </summary>
	public override void InitHandler()
	{
		base.InitHandler();
		ClCvEventMgr.HandleReqEnterBattleMissionEvent = HandleReqEnterBattleMissionEvent;
		ClCvEventMgr.HandleReqExitBattleMissionEvent = HandleReqExitBattleMissionEvent;
		ClCvEventMgr.HandleReqRetreatBattleMissionEvent = HandleReqRetreatBattleMissionEvent;
		ClCvEventMgr.HandleReqTmResultDataCvEvent = HandleReqTmResultDataCvEvent;
        ClCvEventMgr.HandleReqContinueBattleMissionEvent = HandleReqContinueBattleMissionEvent;
        ClCvEventMgr.HandleReqReceiveRewardAgainEvent = HandleReqReceiveRewardAgainEvent;
	}

	/// <summary>
	/// Adds mission fields to the base save. Guts are stored truncated to int, and opponent guts
	/// are written in deck order so Enter can hand each value back to the deck at the same index.
	/// The reward list is copied into a new list before the save is written to disk.
	/// </summary>
	protected override void SaveBattle()
	{
		base.SaveBattle();
        BattleMissionSaveData saveData = new BattleMissionSaveData();
        saveData._userCurGuts = (int)_userKaizinCardDeck._curGuts;
        saveData._userKaizinCardSetIndex = _userKaizinCardDeck._curKzCardSetIndex;
        saveData._opponentCurGuts = (int)_opponentKaizinCardDeck._curGuts;
        saveData._isActiveBattleBuffItem = _clientLogic._normalItemMgr._isActiveBattleBuffItem;
        saveData._curRoundIndex = _curRoundIndex;
        saveData._maxRoundCount = _maxRoundCount;
        saveData._battleMissionState = _battleMissionState;
        saveData._isRewardAgain = _isRewardAgain;
        saveData._opponentDeckCurGutsList = new List<int>();
        foreach (OpponentKaizinCardDeck deck in _opponentKaizinCardDeckList) {
            saveData._opponentDeckCurGutsList.Add((int)deck._curGuts);
        }

        saveData._rewardTmSlotPattern = _rewardTmSlotPattern;
        saveData._battleMissionRewardList = new List<RewardQuantity>();
        saveData._battleMissionRewardList.AddRange(_battleMissionRewardList);
        SaveMgr.SaveBattleMission(saveData);
        SaveMgr.SaveToDisk();
	}

    // バトル中のセーブデータをクリアする
    public override void ClearBattleSaveData()
    {
        SaveMgr.ClearBattleSaveData();
    }

    /// <summary>
    /// Returns true at the first card whose enemy race maps to Hero, and false for an empty list.
    /// Enter uses this to pick a boss deck for that round.
    /// </summary>
    private bool IsExistHero(List<BattleKaizinCardData> opponentKaizinCardList)
    {
        bool existHero = false;
        foreach (BattleKaizinCardData battleKaizinCardData in opponentKaizinCardList) {
            EnemyDbData enemyDbData = EnemyDbMgr.Instance.GetEnemyDbData(battleKaizinCardData._id);
            if (EnemyDbMgr.GetRaceType(enemyDbData.race) == RaceType.Hero) {
                existHero = true;
                break;
            }
        }
        return existHero;
    }

	protected override int GetRandomSlotPatternId()
	{
		// 初期化
		bool notRaid = false;
		int slotPatternId = 0;

		// 最後のバトルであり、勝利時は、バトル終了後の再抽選演出で止める予定のスロットパターンを使用する
		bool isLastBattle = (_curRoundIndex == (_maxRoundCount - 1));
		// With 3 rounds, only index 2 counts as last. Earlier rounds, and the last round before a
		// result is set, draw a random pattern from _slotPatternProbId.
		if (isLastBattle && _battleResult != BattleResultType.InvalidResultType) {
		    slotPatternId = TacticsMachSlotPatternDbMgr.GetTmSlotPatternId(_rewardTmSlotPattern);
		} else {
			slotPatternId = TacticsMachSlotPatternDbMgr.Instance.GetRandomSlotPatternId(_slotPatternProbId, notRaid);
		}

		return slotPatternId;
	}

	/// <summary>
	/// Maps a server reward index to a pattern of three matching symbols. An index outside the five
	/// cases gives InvalidPattern.
	/// </summary>
	private TacticsMachSlotPattern GetRewardTmSlotPattern(int rewardIndex)
	{
		TacticsMachSlotPattern rewardTmSlotPattern = TacticsMachSlotPattern.InvalidPattern;
		switch (rewardIndex) {
		case (int)RewardIndex.SpecialAttack:
			rewardTmSlotPattern = TacticsMachSlotPattern.ThreeSpecialAttack;
			break;
		case (int)RewardIndex.Attack:
			rewardTmSlotPattern = TacticsMachSlotPattern.ThreeNormalAttack;
			break;
		case (int)RewardIndex.Defend:
			rewardTmSlotPattern = TacticsMachSlotPattern.ThreeProvoke;
			break;
		case (int)RewardIndex.Sleeping:
			rewardTmSlotPattern = TacticsMachSlotPattern.ThreeSleep;
			break;
		case (int)RewardIndex.Treasure:
			rewardTmSlotPattern = TacticsMachSlotPattern.ThreeSearch;
			break;
		default:
			break;
		}

		return rewardTmSlotPattern;
	}

	/// <summary>
	/// Resets the mission fields for the next entry. _battleMissionState is left alone, since both
	/// entry paths set it again.
	/// </summary>
	private void ExitBattleMission()
	{
        _missionId = -1;
		_curRoundIndex = 0;
		_maxRoundCount = 0;
        _opponentKaizinCardDeckList.Clear();
		_rewardTmSlotPattern = TacticsMachSlotPattern.InvalidPattern;
		_battleMissionRewardList.Clear();
        _missionAcquiredItemData.Reset();
		_isRewardAgain = false;
	}

	/// <summary>
	/// Returns null when the mission has no battle mission info (id -1). Otherwise resistance and
	/// type come from that info row. _missionId must already be set.
	/// </summary>
	private BattleMissionConditionDamageAdjust MakeBattleMissionConditionDamageAdjust()
	{
		BattleMissionConditionDamageAdjust battleMissionConditionDamageAdjust = null;

		// 受けるダメージを補正する条件を作成
		MissionDbData missionDbData = MissionDbMgr.Instance.GetMissionDbData(_missionId);
		if (missionDbData.battleMissionInfoDbId != -1) {
			BattleMissionInfoDbData battleMissionInfoDbData
                = BattleMissionInfoDbMgr.Instance.GetBattleMissionInfoDbData(missionDbData.battleMissionInfoDbId);
			battleMissionConditionDamageAdjust
                = new BattleMissionConditionDamageAdjust(battleMissionInfoDbData.resistance, battleMissionInfoDbData.kaizinType);
		}
	
        return battleMissionConditionDamageAdjust;
	}

    /// <summary>
    /// In Reward state the response is built locally with no random draw: every slot id gets the
    /// reward pattern's match slot, and the center line wins. States other than Battle and Reward
    /// send no response.
    /// </summary>
    protected override void HandleReqTmResultDataCvEvent(EventArgs eventArgs)
    {
        switch (_battleMissionState) {
            case BattleMissionState.Battle:
                base.HandleReqTmResultDataCvEvent(eventArgs);
                break;
            case BattleMissionState.Reward:
                {
                    // バトル終了後の再抽選演出で止める予定のスロットパターンの情報を取得
		            int slotPatternId = TacticsMachSlotPatternDbMgr.GetTmSlotPatternId(_rewardTmSlotPattern);
		            SlotPatternDataDb slotPatternDataDb = TacticsMachSlotPatternDbMgr.Instance.GetSlotPatternDataDb(0, slotPatternId);

		            List<SlotIdData> slotIdDataList = new List<SlotIdData>();
		            for (int i = 0; i < (int)SlotId.MaxId; ++i) {
			            SlotIdData slotIdData = new SlotIdData(i, slotPatternDataDb.matchSlotId, null);
			            slotIdDataList.Add(slotIdData);
		            }

		            TacticsMachResultCvData tacticsMachResultCvData
                        = new TacticsMachResultCvData(slotPatternId, slotIdDataList, SlotMatchLineType.Center, null, 0, null, 0f);
		            ClCvEventMgr.SendResTmResultDataCvEvent(new ClCvEventMgr.ResTmResultDataCvEventArgs(tacticsMachResultCvData));
                    break;
                }
            default :
                break;
        }
    }

	/// <summary>
	/// There are two paths. With save data, the stored mission state is restored and entry proceeds
	/// without a server call. Without it, the enter count is checked and, if the check passes, the
	/// mission room is begun on the server and entry continues in the reply.
	/// </summary>
	private void HandleReqEnterBattleMissionEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ReqEnterBattleMissionEventArgs args = eventArgs as ClCvEventMgr.ReqEnterBattleMissionEventArgs;

        EnterMissionResultType enterMissionResult = EnterMissionResultType.Done;

        // Continueの場合
        if (args._battleMissionSaveData != null) {
            _curRoundIndex      = args._battleMissionSaveData._curRoundIndex;
            _maxRoundCount      = args._battleMissionSaveData._maxRoundCount;
            _battleMissionState = args._battleMissionSaveData._battleMissionState;
            _isRewardAgain      = args._battleMissionSaveData._isRewardAgain;
            _rewardTmSlotPattern = args._battleMissionSaveData._rewardTmSlotPattern;
            // Cleared first so that a null saved list leaves the reward list empty rather than
            // holding rewards from a previous mission.
            _battleMissionRewardList.Clear();
            if (args._battleMissionSaveData._battleMissionRewardList != null) {
                _battleMissionRewardList.AddRange(args._battleMissionSaveData._battleMissionRewardList);
            }
            SendEnterMissionEvent(args._missionId, enterMissionResult, 0, args._battleMissionSaveData);
        } else {
            _battleMissionState = BattleMissionState.Battle;
            if (!_clientLogic._battleMissionEnterMgr.CanEnterBattleMission()) {
                enterMissionResult = EnterMissionResultType.OverMaxEnterCount;
            }
            
            // 入場可能
            if (enterMissionResult == EnterMissionResultType.Done) {
                CreateMissionParam param = new CreateMissionParam() {
                    txNo = _clientLogic._txNo,
                    missionId = args._missionId,
                    lv = 0,
                    reqStrangers = 1
                };
                ClientResource.Post(ClientResource.GetUri("/players/{0}/missionRoom/begin", _clientLogic._accountClData._playerId), param, delegate(Response res) {
                    BeginMissionResult res2 = JsonReader.Deserialize<BeginMissionResult>(res.recvString);
                    _clientLogic.UpdateUnifiedChanged(res2.uc);
                    _clientLogic._raidCount = res2.room.raidCnt;

                    // The reward and its slot pattern are fixed by the server at mission start.
                    // When no rewards come back, the list stays empty and _rewardTmSlotPattern
                    // keeps its previous value.
                    _battleMissionRewardList.Clear();
                    if (res2.dungeonMissionRewards != null) {
                        _rewardTmSlotPattern = GetRewardTmSlotPattern((int)res2.dungeonMissionRewardIdx);
                        _battleMissionRewardList.AddRange(res2.dungeonMissionRewards);
                    }
                    SendEnterMissionEvent(args._missionId, enterMissionResult);
                });
                // Returns before the failure response below. The success response is sent later,
                // from Enter.
                return;
            }
            // Reached only when the enter count check failed. The view gets the result with no
            // battle data.
            ClCvEventMgr.SendResEnterBattleMissionEvent(new ClCvEventMgr.ResEnterBattleMissionEventArgs(enterMissionResult, null));
        }
	}
	
    /// <summary>
    /// Sets _missionId first, since everything after it reads the field, then prepares acquired
    /// items and databases before calling Enter. Both the continue path, with save data, and the
    /// begin reply call this.
    /// </summary>
    public void SendEnterMissionEvent(int missionId, EnterMissionResultType enterMissionType, int startMissionLv = -1, BattleMissionSaveData saveData = null, int conquestValue = 0)
    {
        _missionId = missionId;

        MissionData missionSvData = _clientLogic._worldData.GetMissionSvData(_missionId);
        // When world data has no server record for the mission, a scene event action is started
        // for it.
        if (missionSvData == null)
            ClCvCommonInterface._sceneEvtUiCtrl.StartSceneEventActionData(_missionId);

        // 獲得アイテムリストを初期化する
        _missionAcquiredItemData.Reset();
        // Reset runs before Init, so items from any earlier mission are dropped.
        _missionAcquiredItemData.Init(missionId);

        Db.Instance.PreLoadMissionEvent(missionId);
		Db.Instance.PreLoad(DbId.CmSlotPatternDb);
        Db.Instance.PreLoad(DbId.MissionDropItemLvDb);
        Db.Instance.PreLoad(DbId.CmSlotPatternConditionDb);		

		Enter(saveData);

        // Recording starts here. HandleReqExitBattleMissionEvent reads the recorded actions on
        // clear and clears them on cancel.
        ClientActionRecorder.PrepareRecord();
    }
	
    /** バトルミッションに入場し、バトルに移行する */
    private void Enter(BattleMissionSaveData saveData)
    {
        // ユーザーのカイジンカードデッキを作成
        List<BattleKaizinCardData> userKaizinCardList = new List<BattleKaizinCardData>();
        List<KaizinCardData> kaizinCardDataList = new List<KaizinCardData>();
		_clientLogic._kaizinCardMgr.GetEquipKaizinCardList(kaizinCardDataList);
        foreach (KaizinCardData kaizinCardData in kaizinCardDataList) {
            BattleKaizinCardData battleKaizinCardData = new BattleKaizinCardData(kaizinCardData, 1);
            userKaizinCardList.Add(battleKaizinCardData);
        }

        // 敵のカイジンカードデッキを作成
		BattleKaizinCardDataTable battleKaizinCardDataTable = new BattleKaizinCardDataTable();
		// Each mission event id yields one round, so the table's count becomes _maxRoundCount.
		// This overwrites the value restored from save data, though the continue path still passes
		// the saved count to the view.
		GetEnemyDataTable(_missionId, battleKaizinCardDataTable);

        _maxRoundCount = battleKaizinCardDataTable.GetRoundCount();

        // バトルデータを作る
		_battleData = new BattleData(BattleType.AcdBattle, userKaizinCardList, OpponentType.Enemy, new List<BattleKaizinCardData>());
        // ユーザー側のデッキ情報を作る
        List<ActionCvData> buffActionCvDataList = new List<ActionCvData>();
        _userKaizinCardDeck = new BattlerKaizinCardDeck(this);
        // When restoring, saved guts and the saved card set index are passed so the deck resumes
        // where it stopped.
        if (saveData != null) {
            _userKaizinCardDeck.Init(userKaizinCardList, ref buffActionCvDataList, saveData._userCurGuts, saveData._userKaizinCardSetIndex);
        } else {
            _userKaizinCardDeck.Init(userKaizinCardList, ref buffActionCvDataList);
        }
        // バトルミッション条件の与ダメージ補正値を設定
	    _userKaizinCardDeck.InitBattleMissionConditionDamageAdjust(MakeBattleMissionConditionDamageAdjust());

        List<BattleKaizinCardDeckData> opponentDeckDataList = new List<BattleKaizinCardDeckData>();
		// Builds every round's deck up front. With save data, a round whose index is past the
		// saved guts list gets a deck that is added without Init.
		for (int i = 0; i < _maxRoundCount; ++i) {
            List<BattleKaizinCardData> tmpKaizinCardList = battleKaizinCardDataTable.GetBattleKaizinCardDataList(i);
			// 相手カードデッキの情報を作る
		    OpponentKaizinCardDeck opponendKaizinCardDeck = null;
			if (IsExistHero(tmpKaizinCardList)) {
				opponendKaizinCardDeck = new BossKaizinCardDeck(this);
			} else {
				opponendKaizinCardDeck = new EnemyKaizinCardDeck(this);
			}
            if (saveData != null) {
                if (i < saveData._opponentDeckCurGutsList.Count) {
                    int curGuts = saveData._opponentDeckCurGutsList[i];
                    opponendKaizinCardDeck.Init(tmpKaizinCardList, ref buffActionCvDataList, curGuts);
                } else {
                    // 始まっていないラウンド
                }
            } else {
		        opponendKaizinCardDeck.Init(tmpKaizinCardList, ref buffActionCvDataList);
            }
            _opponentKaizinCardDeckList.Add(opponendKaizinCardDeck);
            BattleKaizinCardDeckData battleKaizinCardDeckData = opponendKaizinCardDeck.GetBattleKaizinCardDeckData();
            opponentDeckDataList.Add(battleKaizinCardDeckData);
		}

        BattleKaizinCardDeckData userDeckData = _userKaizinCardDeck.GetBattleKaizinCardDeckData();
        if (saveData != null) {
            // The current opponent is the saved round's deck, or round 0 for a new entry.
            _opponentKaizinCardDeck = _opponentKaizinCardDeckList[saveData._curRoundIndex];
        } else {
            _opponentKaizinCardDeck = _opponentKaizinCardDeckList[0];
        }

		BattleKaizinCardDeckData opponentDeckData = _opponentKaizinCardDeck.GetBattleKaizinCardDeckData();
        int missionLv = 0;
        
        // On the continue path, handlers are registered again and the view is answered at once
        // with the saved round, count and state. No battle start is posted and no entry is
        // counted.
        if (saveData != null) {
            InitHandler();
            BattleMissionBattleUiData battleMissionBattleUiData = 
                new BattleMissionBattleUiData(userDeckData, opponentDeckData, buffActionCvDataList, _missionId, missionLv, _allOutAttackValue, false, opponentDeckDataList, saveData._curRoundIndex, saveData._maxRoundCount, saveData._battleMissionState, true);
            ClCvEventMgr.SendResEnterBattleMissionEvent(new ClCvEventMgr.ResEnterBattleMissionEventArgs(EnterMissionResultType.Done, battleMissionBattleUiData));
        } else {
            BeginMiscBattleParam param = new BeginMiscBattleParam {
                helperCnt = 2
            };
            // For a new entry, the server starts a battle with two helpers. The view is answered,
            // and the entry counted, only inside HandleEnterBattle's callback.
            ClientResource.Post(ClientResource.GetUri("/players/{0}/miscBattle/begin", _clientLogic._accountClData._playerId), param,
                new OnRecvCallback(res => {
                    BeginMiscBattleResult result = JsonReader.Deserialize<BeginMiscBattleResult>(res.recvString);
                    _clientLogic.UpdateUnifiedChanged(result.uc);

                    HandleEnterBattle(result.helpers, new CallbackType(() => {
                        BattleMissionBattleUiData battleMissionBattleUiData = 
                            new BattleMissionBattleUiData(userDeckData, opponentDeckData, buffActionCvDataList, _missionId, missionLv, _allOutAttackValue, false, opponentDeckDataList, _curRoundIndex, _maxRoundCount, _battleMissionState, false);
                        ClCvEventMgr.SendResEnterBattleMissionEvent(new ClCvEventMgr.ResEnterBattleMissionEventArgs(EnterMissionResultType.Done, battleMissionBattleUiData));
                        _clientLogic._battleMissionEnterMgr.EnterBattleMission();

                    }));
                    // Saves after HandleEnterBattle returns, whether or not its callback has run
                    // by then.
                    SaveBattle();
                }));
        }		
    }
	
	/// <summary>
	/// Ends the battle on the server first. In its reply, the mission room is then either
	/// completed, when cleared, or cancelled.
	/// </summary>
	private void HandleReqExitBattleMissionEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ReqExitBattleMissionEventArgs args = eventArgs as ClCvEventMgr.ReqExitBattleMissionEventArgs;

		EndMiscBattleParam endMiscBattleParam = new EndMiscBattleParam();
		ClientResource.Post(ClientResource.GetUri("/players/{0}/miscBattle/end", _clientLogic._accountClData._playerId), endMiscBattleParam,
            new OnRecvCallback(res => {
			    EndMiscBattleResult result = JsonReader.Deserialize<EndMiscBattleResult>(res.recvString);
                if (result.uc != null) {
				    _clientLogic.UpdateUnifiedChanged(result.uc);
                }

                // The uc checks guard every step of the chain, since uc may be absent from the end
                // result.
                if (ClCvCommonInterface.Instance._clCtrl.IsExistEvent(1) && result.uc != null && result.uc.itemCollectionPnt != null) {
                    _battleRewardData.SetCollectionEventPoint(
                        result.uc.itemCollectionPnt.delta);
                }

		        // クリア
		        if (args._isCleared) {
                    // クリアしたバトルミッション情報を保存する
                    int addLife = 0;
                    // Takes the actions recorded since SendEnterMissionEvent, then clears the
                    // recorder.
                    string actions = ClientActionRecorder.GetClientActionData();
                    ClientActionRecorder.Clear();
				    _missionAcquiredItemData.AddCoin(_battleRewardData._coin);
				    // Adds this battle's coin reward, then converts the collected coin to money in
				    // Normal mode. Both go to the server in the completion data, alongside empty
				    // card and item lists.
				    long calcedCoin = _missionAcquiredItemData.GetCalcedMoneyFromCoin((int)MissionMode.Normal);

				    MissionAcquiredItemCvData missionAcquiredItemCvData = new MissionAcquiredItemCvData(_battleRewardData._coin, calcedCoin, 0, new List<CardDataCv>(), new List<SecureTypeForUnity.SecureInt>(), new Dictionary<int, int>(), 0, new List<int>());
				    MissionCompleteSvData missionCompleteSvData = new MissionCompleteSvData(_clientLogic._txNo, missionAcquiredItemCvData, addLife, null, false, actions);
                    ClientResource.Post(ClientResource.GetUri("/players/{0}/missionRoom/end", _clientLogic._accountClData._playerId), missionCompleteSvData._entity,
                        new OnRecvCallback(endMissionRes => {
                            UnifiedChanged unifiedChanged = JsonReader.Deserialize<UnifiedChanged>(endMissionRes.recvString);
				            _clientLogic.UpdateUnifiedChanged(unifiedChanged);

                            // バトルミッション完了（繰り返しクリア時）
                            if (unifiedChanged.createdItems != null && unifiedChanged.createdItems.kaizinCards != null && unifiedChanged.createdItems.kaizinCards.Count > 0) {
                                // Only the first created kaizin card is reported.
                                KaizinCard kaizinCard = unifiedChanged.createdItems.kaizinCards[0];
                                ClCvEventMgr.SendNotifyMsgEvent(new ClCvEventMgr.NotifyMsgEventArgs(NotifyMsgType.CompleteBattleMissionRepeat, kaizinCard.itemId));
                            }

                            ClCvEventMgr.SendResExitBattleMissionEvent(new ClCvEventMgr.ResExitBattleMissionEventArgs());
                        })
                    );
		        }
		        // 中断
		        else {
                    ClientActionRecorder.Clear();
                    ClientResource.Post(ClientResource.GetUri("/players/{0}/missionRoom/cancel", _clientLogic._accountClData._playerId), null,
                        new OnRecvCallback(cancelMissionRes => {
				            ClCvEventMgr.SendResExitBattleMissionEvent(null);
                        })
                    );
                }

                // Called right after the second Post call returns, not from its reply, so mission
                // fields are reset without waiting for the completion or cancel response.
                ExitBattleMission();
		    })
        );
	}
	
	/// <summary>
	/// Retreat reports a conquest point of 0. The end reply then drops the battle save and resets
	/// the mission fields.
	/// </summary>
	private void HandleReqRetreatBattleMissionEvent(EventArgs eventArgs)
	{
		EndMiscBattleParam endMiscBattleParam = new EndMiscBattleParam();
		ClientResource.Post(ClientResource.GetUri("/players/{0}/miscBattle/end", _clientLogic._accountClData._playerId), endMiscBattleParam,
            new OnRecvCallback(res => {
				long calcedConquestPoint = 0;
				ClCvEventMgr.SendResRetreatBattleMissionEvent(new ClCvEventMgr.ResRetreatAcdBattleEventArgs(calcedConquestPoint));

                // バトル中のセーブデータをクリアする
                ClearBattleSaveData();
                ExitBattleMission();
            })
        );
	}


    /// <summary>
    /// A win on the last round switches to Reward and keeps the index, and a win on an earlier
    /// round moves to the next opponent deck. With 3 rounds, a win at index 1 moves to index 2 and
    /// deck 2, and a win at index 2 enters Reward. A loss changes nothing, and an invalid result
    /// sends null result data.
    /// </summary>
    protected override void HandleReqBattleResultEvent(EventArgs eventArgs)
    {
		ClCvEventMgr.ReqBattleResultEventArgs args = eventArgs as ClCvEventMgr.ReqBattleResultEventArgs;

        BattleResultData battleResultData = null;
        if (_battleResult != BattleResultType.InvalidResultType) {
            // 勝利
            if (_battleResult == BattleResultType.Win) {
				// 最後のラウンドであれば、バトルミッション達成
				bool isLastBattle = _curRoundIndex == (_maxRoundCount - 1);
                if (isLastBattle) {
                    _battleMissionState = BattleMissionState.Reward;
                } else {
					// 次のバトルに進む
				    ++_curRoundIndex;
					if (_curRoundIndex < _maxRoundCount) {
						_opponentKaizinCardDeck = _opponentKaizinCardDeckList[_curRoundIndex];
					}
                }
            }
		    battleResultData = new BattleMissionBattleResultData(_battleResult, _maxDamage, _battleRewardData, _curRoundIndex, _maxRoundCount, _battleMissionState);
        }
        args._handleResBattleResultEvent(new ClCvEventMgr.ResBattleResultEventArgs(_battleResult, battleResultData));

        // Saved after answering, so the save holds the advanced round or the Reward state.
        SaveBattle();
    }

	/// <summary>
	/// Fills one round per mission event id. Every entry of the event's prob list becomes an enemy,
	/// in list order, with a fresh unique enemy number, its card id, its position as slot index and
	/// its level. The prob weights are not used here.
	/// </summary>
	public void GetEnemyDataTable(int missionId, BattleKaizinCardDataTable enemyDataTable)
	{
		MissionDbData missionDbData = MissionDbMgr.Instance.GetMissionDbData(missionId);
		List<int> missionEventIdList;
		missionDbData.GetEnemyEventIdListForBattleMission(out missionEventIdList);
		
		foreach (int missionEventId in missionEventIdList) {
			MissionEventData missionEventData = MissionEventDbMgr.Instance.GetMissionEventData(missionEventId);
    		List<ProbData> probList = new List<ProbData>();
			missionEventData.GetProbList(probList);
		
			List<KaizinCardData> kaizinCardDataList = new List<KaizinCardData>();
			for (int i = 0; i < probList.Count; ++i) {
				ProbData probData = probList[i];
			
				long randomId = ClientCommonFunc.GetUniqueEnemyNo();
				float lv = probData.lv;
				int kaizinCardId = (int)probData.id;
				KaizinCardData kaizinCardData = new KaizinCardData(ActorType.Opponent, OpponentType.Enemy, randomId, kaizinCardId, i, lv);
				kaizinCardDataList.Add(kaizinCardData);
			}
			enemyDataTable.AddEnemyDataList(kaizinCardDataList);
		}
    }

    // 遭遇イベント一覧を取得する
    public void GetMissionEventDataCvList(long missionEventId, int slotPatternId, List<MissionEventCvData> missionEventDataCvList)
    {
        // Draws an enemy count from the event's minCount and maxCount, then picks each enemy by
        // weight from the event's prob list.
        MissionEventData missionEventData = MissionEventDbMgr.Instance.GetMissionEventData(missionEventId);
        List<ProbData> probList = new List<ProbData>();
        missionEventData.GetProbList(probList);
        
		// Weights are keyed by position, so the drawn key indexes probList directly.
		List<KeyValuePair<int, float>> probList2 = new List<KeyValuePair<int, float>>();
		for (int i = 0; i < probList.Count; ++i) {
			ProbData probData = probList[i];
			KeyValuePair<int, float> kvp = new KeyValuePair<int, float>(i, probData.prob);
			probList2.Add(kvp);
		}

		// The count stays 0 when minCount exceeds maxCount, so nothing is added.
		int randomEneyCount = 0;
		if (missionEventData.minCount < missionEventData.maxCount) {
			randomEneyCount = ClientCommonFunc.GetRandomInt(missionEventData.minCount, missionEventData.maxCount + 1);
		} else if (missionEventData.minCount == missionEventData.maxCount) {
			randomEneyCount = missionEventData.minCount;
        }

        MissionDbData missionDbData = MissionDbMgr.Instance.GetMissionDbData(_missionId);
        
		for (int i = 0; i < randomEneyCount; ++i) {
			int index = ClientCommonFunc.GetRandomKeyByProb(probList2);

			ProbData probData = probList[index];
            // The event type depends only on the mission's slot pattern group and slotPatternId,
            // so every entry added by one call gets the same type.
            CmSlotPatternDataDb cmSlotPatternDataDb = CmSlotPatternDbMgr.Instance.GetCmSlotPatternDataDb(missionDbData.cmSlotPatternGrpId, slotPatternId);
            MissionEventCvData missionEventDataCv = null;
            // Battle events keep the raw id and the level. Other events keep only the id, as an
            // int.
            if (cmSlotPatternDataDb.eventType == MissionEventType.AcdBattle) {
                missionEventDataCv = new AcdBattleEventCvData(cmSlotPatternDataDb.eventType, probData.id, probData.lv);
            } else {
			    missionEventDataCv = new MissionEventCvData(cmSlotPatternDataDb.eventType, (int)probData.id);
            }
			missionEventDataCvList.Add(missionEventDataCv);
		}
    }

    // バトルミッション コンティニュー要求 
    private void HandleReqContinueBattleMissionEvent(EventArgs eventArgs)
	{
        // With too few empire points, the handler answers NotEnoughCash at once with the current
        // guts and makes no server call. Otherwise the mission room is begun again with
        // isContinue, and guts are recovered by ratio 100 before the reply reports them.
        ClientErrorCode ret = ClientErrorCode.NoError;

        if (_clientLogic._player._empirePoint < _clientLogic._battleMissionEnterMgr._continueEc) {
            ret = ClientErrorCode.NotEnoughCash;
            ClCvEventMgr.SendResContinueBattleMissionEvent(new ClCvEventMgr.ResContinueBattleMissionEventArgs(ret, (int)_userKaizinCardDeck._curGuts));
            return;
        }

		CreateMissionParam param = new CreateMissionParam() {
			txNo = _clientLogic._txNo,
			missionId = _missionId,
			lv = 0,
			reqStrangers = 1,
			isContinue = true
		};
        ClientResource.Post(ClientResource.GetUri("/players/{0}/missionRoom/begin", _clientLogic._accountClData._playerId), param,
            new OnRecvCallback(res => {
			    BeginMissionResult result = JsonReader.Deserialize<BeginMissionResult>(res.recvString);
			    _clientLogic.UpdateUnifiedChanged(result.uc);
				_clientLogic._raidCount = result.room.raidCnt;

                _userKaizinCardDeck.RecoverGutsByRatio(100);

                ClCvEventMgr.SendResContinueBattleMissionEvent(new ClCvEventMgr.ResContinueBattleMissionEventArgs(ret, (int)_userKaizinCardDeck._curGuts));
		    })
        );
	}

    /// <summary>
    /// A once-more request without enough empire points is answered with NotEnoughCash but still
    /// posted, with isOnceMore forced to false, so the normal reward is fetched. A reply with
    /// rewards replaces the list and slot pattern. Either way _isRewardAgain becomes true and the
    /// state is saved.
    /// </summary>
    private void HandleReqReceiveRewardAgainEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ReqReceiveRewardAgainEventArgs args = eventArgs as ClCvEventMgr.ReqReceiveRewardAgainEventArgs;
        ClientErrorCode ret = ClientErrorCode.NoError;
        bool isRewardAgain = args._isRewardAgain;
        // EP不足の判定
        if (args._isRewardAgain && _clientLogic._player._empirePoint < _clientLogic._battleMissionEnterMgr._rewardAgainEc) {
            ret = ClientErrorCode.NotEnoughCash;
            isRewardAgain = false;
        }
        DungeonMissionRewardParam dungeonMissionRewardParam = new DungeonMissionRewardParam() {
			missionId = _missionId,
			isOnceMore = isRewardAgain
		};
        ClientResource.Post(ClientResource.GetUri("/players/{0}/missionRoom/reward", _clientLogic._accountClData._playerId), dungeonMissionRewardParam,
            new OnRecvCallback(res => {
			    DungeonMissionRewardResult dungeonMissionRewardResult = JsonReader.Deserialize<DungeonMissionRewardResult>(res.recvString);

				_clientLogic.UpdateUnifiedChanged(dungeonMissionRewardResult.uc);

                if (dungeonMissionRewardResult.dungeonMissionRewards != null) {
					_rewardTmSlotPattern = GetRewardTmSlotPattern((int)dungeonMissionRewardResult.dungeonMissionRewardIdx);
                    _battleMissionRewardList.Clear();
                    _battleMissionRewardList.AddRange(dungeonMissionRewardResult.dungeonMissionRewards);
                }

                if (!_isRewardAgain) {
                    _isRewardAgain = true;
                }
				
                ClCvEventMgr.SendResReceiveRewardAgainEvent(new ClCvEventMgr.ResReceiveRewardAgainEventArgs(ret, _rewardTmSlotPattern));
                SaveBattle();
            })
        );
    }
}
