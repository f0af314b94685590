/*
 * Runs two kinds of player-versus-player battle on top of BattleScene: a DNA strike battle against
 * a target the caller supplies, and a ranking battle whose opponent the server picks. InitHandler
 * points four PvP request slots at this scene; each enter handler checks battle energy, posts a
 * begin request, builds both card lists and decks from the request and reply, stores them in
 * _battleData, and answers the UI once HandleEnterBattle completes. At battle end,
 * HandleReqBattleResultEvent maps the outcome to a win type and branches on the stored
 * PvpBattleType to post the matching end request, whose reply becomes a PvpBattleResultData handed
 * to the caller's callback. _battleData and _battleRewardData are shared across the enter, result
 * and end steps, so the result handler depends on an enter handler having stored a PvpBattleData
 * first.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

//------------------------------------------------------------------------------
public class PvpBattleScene : BattleScene 
{
	///--------------------------------------------------
	/// <summary>
	/// 初期化処理
	/// </summary>
	public PvpBattleScene(ClientLogic clientLogic) : base(clientLogic, SceneId.PvpBattleScene) 
	{
        // The reward data is created once per scene and reused: its coin count goes into either
        // end request, and it is cleared when the result is a plain loss, so a loss reports
        // cleared rewards.
        _battleRewardData = new BattleRewardData();
	}
	
	/// <summary>
	/// PVPターゲット
	/// </summary>
    public PvpTargetDetailData _pvpTargetDetailData
    {
        get {
            // The cast only succeeds after an enter handler has stored a PvpBattleData in
            // _battleData; the property reads the target detail straight from it.
            PvpBattleData pvpBattleData = _battleData as PvpBattleData;
            return pvpBattleData._pvpTargetDetailData;
        }
    }

	///--------------------------------------------------
	/// <summary>
	/// 初期化処理
	///     override Init()
	/// </summary>
	public override void Init() { base.Init(); }
	
	///--------------------------------------------------
	/// <summary>
	/// 初期化ハンドラ
	///     override InitHandler()
	/// </summary>
	public override void InitHandler() 
	{
		// The base handlers are registered first; then the four PvP enter and exit request slots
		// are set to this scene's handlers.
		base.InitHandler();
        ClCvEventMgr.HandleReqEnterStrikeBattleEvent = HandleReqEnterStrikeBattleEvent;
        ClCvEventMgr.HandleReqExitStrikeBattleEvent = HandleReqExitStrikeBattleEvent;
        ClCvEventMgr.HandleReqEnterRankingPvpBattleEvent = HandleReqEnterRankingPvpBattleEvent;
        ClCvEventMgr.HandleReqExitRankingPvpBattleEvent = HandleReqExitRankingPvpBattleEvent;
	}
	
    /// <summary>
    /// EndStrikeBattleParamにDNAをセット
    /// </summary>
	private void FillDnaDataToEndStrikeBattleParam(PvpBattleData pvpBattleData, Entity.EndStrikeBattleParam strikeBattleEndParam)
	{
        // Reads the DNA set and code records by the ids stored at entry, so the end request
        // carries the same opponent id, card id and piece number the strike begin request sent.
        DnaSetDbData dnaSetDbData = DnaSetDbMgr.Instance.GetDnaSetDbData(pvpBattleData._dnaSetDbId);
        DnaCodeDbData dnaCodeDbData = DnaCodeDbMgr.Instance.GetDnaCodeDbData(pvpBattleData._dnaCodeDbId);
        strikeBattleEndParam.oppyPlayerId = pvpBattleData._pvpTargetDetailData._playerId;

        strikeBattleEndParam.cardId = dnaSetDbData.itemDbId;
        strikeBattleEndParam.pieceNo = dnaCodeDbData.pieceNo;
	}

    /// <summary>
    /// プレイヤー怪人カードリストを取得する
    /// </summary>
    public List<BattleKaizinCardData> GetMyPlayerBattleKaizinCardDataList()
    {
        // Wraps each equipped card from the card manager in a BattleKaizinCardData with a second
        // argument of 1, keeping the manager's order; a fresh list is built on every call, and no
        // equipped cards gives an empty list.
        List<BattleKaizinCardData> battleKaizinCardDataList = new List<BattleKaizinCardData>();
        List<KaizinCardData> equipKaizinCardList = new List<KaizinCardData>();
        _clientLogic._kaizinCardMgr.GetEquipKaizinCardList(equipKaizinCardList);

        foreach (KaizinCardData kaizinCardData in equipKaizinCardList) {
            BattleKaizinCardData myBattleKaizinCardData = new BattleKaizinCardData(kaizinCardData, 1);
            battleKaizinCardDataList.Add(myBattleKaizinCardData);
        }

        return battleKaizinCardDataList;
    }

    /// <summary>
    /// スロットパターンを返す
    /// </summary>
    protected override int GetRandomSlotPatternId()
    {
        // The boost flag is fixed to false, so PvP slot patterns are always drawn from
        // _slotPatternProbId without player boost.
        bool isPlayerBoost = false;
        return TacticsMachSlotPatternDbMgr.Instance.GetRandomSlotPatternId(_slotPatternProbId, isPlayerBoost);
    }
	
    /// ----------------------------------------------------------------
    /// <summary>
    /// 挑戦の果たし状対戦開始要求イベントハンドラ
    /// </summary>
    private void HandleReqEnterStrikeBattleEvent(System.EventArgs eventArgs) 
    {
        ClCvEventMgr.ReqEnterStrikeBattleEventArgs reqEvent = eventArgs as ClCvEventMgr.ReqEnterStrikeBattleEventArgs;
        // With zero or negative battle energy the UI gets NotEnoughBattleEnergy with null data at
        // once, and no server request is made.
        if (_clientLogic._player._curBattleEnergy <= 0) {
            ClCvEventMgr.ResEnterStrikeBattleEventArgs resEvent 
                = new ClCvEventMgr.ResEnterStrikeBattleEventArgs(ClientErrorCode.NotEnoughBattleEnergy, null);
            ClCvEventMgr.SendResEnterStrikeBattleEvent(resEvent);
            return;

        }

        // The begin request takes the opponent id from the target detail in the request, the card
        // id from the DNA set's item id and the piece number from the DNA code record.
        DnaSetDbData dnaSetDbData = DnaSetDbMgr.Instance.GetDnaSetDbData(reqEvent._dnaSetDbId);
        DnaCodeDbData dnaCodeDbData = DnaCodeDbMgr.Instance.GetDnaCodeDbData(reqEvent._dnaCodeDbId);
        Entity.BeginStrikeBattleParam strikeBattleBeginParam = new Entity.BeginStrikeBattleParam();
        strikeBattleBeginParam.oppyPlayerId = reqEvent._pvpTargetDetailData._playerId;

        strikeBattleBeginParam.cardId = dnaSetDbData.itemDbId;
        strikeBattleBeginParam.pieceNo = dnaCodeDbData.pieceNo;
        // Both the strike and ranking begin requests ask for two helpers.
        strikeBattleBeginParam.helperCnt = 2;

        // The account's player id replaces {0} in the path; everything in the callback below runs
        // later, when the server reply arrives.
        string uri = ClientResource.GetUri("/players/{0}/strikeBattle/begin2",  _clientLogic._accountClData._playerId);
        ClientResource.Post(uri, strikeBattleBeginParam,
      		new OnRecvCallback((Response res) => {
                //デシリアライズする
                Entity.BeginStrikeBattleResult beginBattleRet = JsonFx.Json.JsonReader.Deserialize<Entity.BeginStrikeBattleResult>(res.recvString);

                //自軍怪人カードデータを作る
                List<BattleKaizinCardData> playerBattleKaizinCardDataList = GetMyPlayerBattleKaizinCardDataList();
                // Opponent cards come from the target detail carried by the request, not from the
                // server reply; each card is built with its list index, so the third card gets
                // index 2.
                List<BattleKaizinCardData> battleKaizinCardDataList = new List<BattleKaizinCardData>();
                for (int i = 0; i < reqEvent._pvpTargetDetailData._kaizinCardList.Count; ++i) {
                    Entity.KaizinCard entityKaizinCard = reqEvent._pvpTargetDetailData._kaizinCardList[i];
                    KaizinCardData kaizinCardData = new KaizinCardData(ActorType.Opponent, OpponentType.StrikeTarget, entityKaizinCard, i);
                    battleKaizinCardDataList.Add(new BattleKaizinCardData(kaizinCardData, 1));
                }

                //消費したバトルエネルギー量を計算
                int spentBattleEnergy = CalcSpentBattleEnergy(beginBattleRet.uc);

                // Stores the DNA ids, target detail and spent energy; the result step reads them
                // back for the end request, the DNA reward and the energy recovery.
                _battleData = new PvpBattleData(
                        BattleType.PvpBattle,
                        PvpBattleType.DnaPvpBattle,
		    			playerBattleKaizinCardDataList,
		    			OpponentType.StrikeTarget, 
		    			battleKaizinCardDataList, 
		    			reqEvent._dnaSetDbId, 
		    			reqEvent._dnaCodeDbId,
                        reqEvent._pvpTargetDetailData,
                        spentBattleEnergy);

                // Exp delta stays 0 when the reply holds no exp change.
                int deltaExp = 0;
                if (beginBattleRet.uc.exp != null) {
                    deltaExp = beginBattleRet.uc.exp.delta;
                }

                // The same list is passed by ref to both deck Init calls and then put into the UI
                // data, so whatever either deck adds reaches the UI.
                List<ActionCvData> buffActionCvDataList = new List<ActionCvData>();

                //ヒーローユーザカードデッキ生成（バフ計算もここで）
                _userKaizinCardDeck = new StrikerKaizinCardDeck(this);
                // The user side uses a StrikerKaizinCardDeck; its deck data is taken right after
                // Init and captured for the UI response below.
                _userKaizinCardDeck.Init(playerBattleKaizinCardDataList, ref buffActionCvDataList,
                    -1, /* activationThreadshold */ -1, /* stormThreshold */ -1);
                BattleKaizinCardDeckData userDeckData = _userKaizinCardDeck.GetBattleKaizinCardDeckData();

                //ターゲットユーザデッキ生成（バフ計算もここで）
                _opponentKaizinCardDeck = new StrikeTargetKaizinCardDeck(this);
                _opponentKaizinCardDeck.Init(battleKaizinCardDataList, ref buffActionCvDataList,
                    -1, /* activationThreadshold */ -1, /* stormThreshold */ -1);
                BattleKaizinCardDeckData opponentDeckData = _opponentKaizinCardDeck.GetBattleKaizinCardDeckData();

                // The reply's changes are applied to client state only after the spent energy was
                // computed from them and both decks were built.
                _clientLogic.UpdateUnifiedChanged(beginBattleRet.uc);

                // The UI response is sent only from the completion delegate of HandleEnterBattle,
                // which also receives the helpers from the reply.
                HandleEnterBattle(beginBattleRet.helpers, delegate () {

                    //オート戦闘コントロール
                    bool isAutoSkip = false;
                    bool isManualAutoBattle = false;
                    bool isManualSkillActivation = false;
                    // All three auto-control flags are false, and the request goes out before the
                    // UI response.
                    ClCvEventMgr.ReqActivateAutoControlEventArgs autoArgEvent
                        = new ClCvEventMgr.ReqActivateAutoControlEventArgs(isAutoSkip, isManualAutoBattle, isManualSkillActivation);
                    ClCvEventMgr.SendReqActivateAutoControlEvent(autoArgEvent);

                    PvpBattleData pvpBattleData = _battleData as PvpBattleData;
                    PvpBattleUiData pvpBattleUiData = new PvpBattleUiData(
                        pvpBattleData._pvpBattleType,
                        userDeckData, 
                        opponentDeckData, 
                        buffActionCvDataList,
                        reqEvent._pvpTargetDetailData,
                        beginBattleRet.entrapped,
                        deltaExp,
                        _allOutAttackValue);

                    // Success uses NoError and UI data that includes the reply's entrapped flag
                    // and the exp delta worked out above.
                    ClCvEventMgr.ResEnterStrikeBattleEventArgs resEvent
                        = new ClCvEventMgr.ResEnterStrikeBattleEventArgs(ClientErrorCode.NoError, pvpBattleUiData);
                    ClCvEventMgr.SendResEnterStrikeBattleEvent(resEvent);

                    //リプレイ/ベリファイ用バトル開始情報記録
                    ClientActionRecorder.PrepareRecord();
                    // Recording starts only after the response is sent: PrepareRecord, then the
                    // opponent's card list as the first action; the end step appends an end
                    // action, sends the whole record and clears it.
                    ClientActionData actionData = new BattleStartActionData(reqEvent._pvpTargetDetailData._kaizinCardList);
                    ClientActionRecorder.RecordClientAction(actionData);
                });
      		} )
        );
	}
	
    /// ----------------------------------------------------------------
    /// <summary>
    /// 挑戦の果たし状対戦終了要求イベントハンドラ
    /// </summary>
    private void HandleReqExitStrikeBattleEvent(System.EventArgs eventArgs) 
    {
        // Leaving a strike battle only echoes the battle type and result type back; there is no
        // server call and no change of state.
        ClCvEventMgr.ReqExitStrikeBattleEventArgs reqEvent = eventArgs as ClCvEventMgr.ReqExitStrikeBattleEventArgs;
        ClCvEventMgr.ResExitStrikeBattleEventArgs resEvent 
            = new ClCvEventMgr.ResExitStrikeBattleEventArgs(reqEvent._battleType, reqEvent._battleResultType);
        ClCvEventMgr.SendResExitStrikeBattleEvent(resEvent);
	}
	
    /// ----------------------------------------------------------------
    /// <summary>
    /// 対戦結果要求イベントハンドラ
    /// </summary>
    protected override void HandleReqBattleResultEvent(System.EventArgs eventArgs) 
    {
        ClCvEventMgr.ReqBattleResultEventArgs reqEvent = eventArgs as ClCvEventMgr.ReqBattleResultEventArgs;

        // battleResultData stays null here; each branch handler builds its own result from the
        // server reply.
        BattleResultData battleResultData = null;

        // A server report is made only when a result is set or the player retreated; otherwise the
        // callback is answered at once with the current result and null data.
        if (_battleResult != BattleResultType.InvalidResultType || reqEvent._isRetreat) {
            // Retreat is checked first, so a retreat gives win type 3 and forces Lose even if the
            // battle was won; a win gives 1; any other result gives 2 and clears the rewards.
            int winType = 0; //サーバー側定義と一緒
            if (reqEvent._isRetreat) {
                winType = 3;
                _battleResult = BattleResultType.Lose;
            } else if (_battleResult == BattleResultType.Win) {
                winType = 1;
            } else {
                winType = 2;
                _battleRewardData.Clear();
            }

            // Only these two PvP types send an end request; the type was fixed by whichever enter
            // handler stored _battleData.
            PvpBattleData pvpBattleData = _battleData as PvpBattleData;
            if (pvpBattleData._pvpBattleType == PvpBattleType.DnaPvpBattle) {
                HandleDnaPvpBattleResult(winType, battleResultData, reqEvent._handleResBattleResultEvent);
            }
            else if (pvpBattleData._pvpBattleType == PvpBattleType.RankingPvpBattle) {
                HandleRankingPvpBattleResult(winType, battleResultData, reqEvent._handleResBattleResultEvent);
            }
        } else {
            reqEvent._handleResBattleResultEvent(new ClCvEventMgr.ResBattleResultEventArgs(_battleResult, battleResultData));
        }

    }

	/// <summary>
	/// Sends the strike end request with the win type, the DNA fields set at entry and the current
	/// coin count, then builds a DNA result from the reply and passes it to the caller's callback.
	/// </summary>
	private void HandleDnaPvpBattleResult(int winType, 
            BattleResultData battleResultData,
            EventHandlerWithArgs handleResBattleResultEvent)
	{
        Entity.EndStrikeBattleParam strikeBattleEndParam = new Entity.EndStrikeBattleParam();
        strikeBattleEndParam.winType = winType;
        PvpBattleData pvpBattleData = _battleData as PvpBattleData;
        FillDnaDataToEndStrikeBattleParam(pvpBattleData, strikeBattleEndParam);
        // The coin count is read after the result step may have cleared the rewards, so a plain
        // loss sends the cleared value.
        strikeBattleEndParam.coinCnt = _battleRewardData._coin;

        //バトル終了時の報酬記録（自分撃破から数える）
        ClientActionData actionData = new BattleEndActionData();
        // The end action is appended, the whole record is attached to the request, and the
        // recorder is cleared so the next battle starts empty.
        ClientActionRecorder.RecordClientAction(actionData);
        strikeBattleEndParam.actionData = ClientActionRecorder.GetClientActionData();
        ClientActionRecorder.Clear();

        ClSvEventMgr.Instance.SendEndDnaPvpBattle(strikeBattleEndParam,
                                   new OnRecvCallback((Response res) => {
            // In the reply, the DNA code stored at entry is added through the DNA code manager
            // before the reply's changes are applied; this runs for every win type.
            Entity.EndStrikeBattleResult strikeBattleEndRet = JsonFx.Json.JsonReader.Deserialize<Entity.EndStrikeBattleResult>(res.recvString);

            // 新しいDNAコードを取得
            KaizinCardDataCv recentKaizinCardDataCv 
                = _clientLogic._dnaCodeMgr.AddDnaCode(pvpBattleData._dnaSetDbId, pvpBattleData._dnaCodeDbId);

            //サーバーからもらったゴールドやｽﾃﾐｶなどを加算して数値更新を行う
            _clientLogic.UpdateUnifiedChanged(strikeBattleEndRet.uc);

            // 完成DNAセットを取得
            bool isCompleteDnaSet = false;
            // Completion is checked against the reply's DNA pieces only when the reply created
            // items or gifts; otherwise it stays false.
            if (strikeBattleEndRet.uc.createdItems != null || strikeBattleEndRet.uc.createdGifts != null) {
                isCompleteDnaSet = _clientLogic._dnaCodeMgr.IsComplete(strikeBattleEndRet.uc.dnaPieces);
            }
            DnaPvpBattleResultDataCv dnaPvpBattleResultDataCv = new DnaPvpBattleResultDataCv(_battleResult,
                                                                                             pvpBattleData._dnaSetDbId,
                                                                                             pvpBattleData._dnaCodeDbId,
                                                                                             pvpBattleData._pvpTargetDetailData._name,
                                                                                             recentKaizinCardDataCv,
                                                                                             isCompleteDnaSet);

            //バトルエネルギーの回復量を加算
            int recoverBattleEnergy = pvpBattleData._consumedBattleEnergy * _clientLogic._expPerBE;

            //COLLECTION EVENT POINT
            if (ClCvCommonInterface.Instance._clCtrl.IsExistEvent((int)LiveEventType.Collection)
                && strikeBattleEndRet.uc.itemCollectionPnt != null) {
                // The collection point is set only when a collection event exists and the reply
                // has a collection point change.
                _battleRewardData.SetCollectionEventPoint(strikeBattleEndRet.uc.itemCollectionPnt.delta);
            }

            // Energy recovery is the consumed energy times _expPerBE, e.g. 2 consumed with 5 per
            // energy gives 10; the ranking fields are zero or null because a strike battle has
            // none.
            battleResultData = new PvpBattleResultData(
                    _battleResult,
                    _maxDamage,
                    _battleRewardData,
                    dnaPvpBattleResultDataCv,
                    recoverBattleEnergy,
                    0, /* deltaRankPnt */
                    0, /* totalStraightWins */
                    0, /* rankPnt */
                    null, /* rankingStepRewards */
                    0, /* nextRankPnt */
                    null /* nextStepRankingRewards */
                );

            // The caller's callback runs only inside the server reply, so the result screen waits
            // for the end request to finish.
            handleResBattleResultEvent(new ClCvEventMgr.ResBattleResultEventArgs(_battleResult, battleResultData));

        }));
	}
	
    /// <summary>
    /// Sends the ranking end request with the win type, opponent id, coin count and turn count,
    /// then builds a ranking result from the reply and passes it to the caller's callback.
    /// </summary>
    private void HandleRankingPvpBattleResult(int winType, 
                                              BattleResultData battleResultData,
                                              EventHandlerWithArgs handleResBattleResultEvent)
    {
        Entity.EndRankingBattleParam strikeBattleEndParam = new Entity.EndRankingBattleParam();
        strikeBattleEndParam.winType = winType;
        PvpBattleData pvpBattleData = _battleData as PvpBattleData;
        strikeBattleEndParam.oppyPlayerId = pvpBattleData._pvpTargetDetailData._playerId;
        strikeBattleEndParam.coinCnt = _battleRewardData._coin;
        // Unlike the strike end request, this one also carries _turnCount and no DNA fields.
        strikeBattleEndParam.turns = _turnCount;

        //バトル終了時の報酬記録（自分撃破から数える）
        ClientActionData actionData = new BattleEndActionData();
        ClientActionRecorder.RecordClientAction(actionData);
        strikeBattleEndParam.actionData = ClientActionRecorder.GetClientActionData();
        // As in the strike path, the recorder is sent with the request and cleared afterwards,
        // even though the ranking entry never called PrepareRecord.
        ClientActionRecorder.Clear();

        ClSvEventMgr.Instance.SendEndRankingPvpBattle(strikeBattleEndParam,
                                   new OnRecvCallback((Response res) => {
            // The reply's changes are applied before the result is built; no DNA code is added on
            // this path.
            Entity.EndRankingBattleResult strikeBattleEndRet = JsonFx.Json.JsonReader.Deserialize<Entity.EndRankingBattleResult>(res.recvString);

            //サーバーからもらったゴールドやｽﾃﾐｶなどを加算して数値更新を行う
            _clientLogic.UpdateUnifiedChanged(strikeBattleEndRet.uc);

            //バトルエネルギーの回復量を加算
            int recoverBattleEnergy = pvpBattleData._consumedBattleEnergy * _clientLogic._expPerBE;

            //COLLECTION EVENT POINT
            if (ClCvCommonInterface.Instance._clCtrl.IsExistEvent((int)LiveEventType.Collection)
                && strikeBattleEndRet.uc.itemCollectionPnt != null) {
                // Same rule as the strike path: the collection point is set only when the event
                // exists and the reply carries a change.
                _battleRewardData.SetCollectionEventPoint(strikeBattleEndRet.uc.itemCollectionPnt.delta);
            }

            // The rank point delta is taken from the reply's change data, while streak, total rank
            // points and step rewards come from the reply itself; the DNA result is null.
            battleResultData = new PvpBattleResultData(
                _battleResult,
                _maxDamage,
                _battleRewardData,
                null, /* dnaPvpBattleResultDataCv */
                recoverBattleEnergy,
                strikeBattleEndRet.uc.rankPnt.delta, /* deltaRankPnt */
                strikeBattleEndRet.straightWins, /* totalStraightWins */
                strikeBattleEndRet.rankPnt, /* rankPnt */
                strikeBattleEndRet.stepReward, /* rankingStepRewards */
                strikeBattleEndRet.nextStepRankPnt, 
                strikeBattleEndRet.nextStepRewards);

            // As with the strike path, the callback fires only once the server reply is in.
            handleResBattleResultEvent(new ClCvEventMgr.ResBattleResultEventArgs(_battleResult, battleResultData));

        }));
    }

    /// ----------------------------------------------------------------
    /// <summary>
    /// ランキングバトル開始要求イベントハンドラ
    /// </summary>
    private void HandleReqEnterRankingPvpBattleEvent(System.EventArgs eventArgs) 
    {
        // The same energy check as the strike path, with 0 as the third response argument in place
        // of an opponent type.
        if (_clientLogic._player._curBattleEnergy <= 0) {
            ClCvEventMgr.ResEnterRankingPvpBattleEventArgs resEvent 
                = new ClCvEventMgr.ResEnterRankingPvpBattleEventArgs(ClientErrorCode.NotEnoughBattleEnergy, null, 0);
            ClCvEventMgr.SendResEnterRankingPvpBattleEvent(resEvent);
            return;
        }

        // Only the helper count is sent; the server chooses the opponent and returns it in the
        // reply.
        Entity.BeginRankingBattleParam rankingPvpBattleBeginParam = new Entity.BeginRankingBattleParam();
        rankingPvpBattleBeginParam.helperCnt = 2;

        string uri = ClientResource.GetUri("/players/{0}/rankingBattle/begin", _clientLogic._accountClData._playerId);
        ClientResource.Post(uri, rankingPvpBattleBeginParam,
            new OnRecvCallback((Response res) => {
                Entity.BeginRankingBattleResult rankingPvpBattleBeginRet 
                    = JsonFx.Json.JsonReader.Deserialize<Entity.BeginRankingBattleResult>(res.recvString);

                // With no opponent in the reply, the UI gets NotFoundTarget and neither battle
                // data nor decks are built.
                if (rankingPvpBattleBeginRet.oppy == null) {
                    ClCvEventMgr.ResEnterRankingPvpBattleEventArgs resEvent 
                        = new ClCvEventMgr.ResEnterRankingPvpBattleEventArgs(ClientErrorCode.NotFoundTarget, null, 0);
                    ClCvEventMgr.SendResEnterRankingPvpBattleEvent(resEvent);
                    return;
                }

                //自軍怪人カードデータを作る
                List<BattleKaizinCardData> playerBattleKaizinCardDataList = GetMyPlayerBattleKaizinCardDataList();

                //敵方怪人カードデータを作る
                PvpTargetDetailData pvpTargetDetailData = new PvpTargetDetailData(rankingPvpBattleBeginRet.oppy);
                // Opponent cards come from the server-chosen opponent, each built with its list
                // index, as in the strike path.
                List<BattleKaizinCardData> battleKaizinCardDataList = new List<BattleKaizinCardData>();
                for (int i = 0; i < pvpTargetDetailData._kaizinCardList.Count; ++i) {
                    Entity.KaizinCard entityKaizinCard = pvpTargetDetailData._kaizinCardList[i];
                    KaizinCardData kaizinCardData = new KaizinCardData(ActorType.Opponent, OpponentType.StrikeTarget, entityKaizinCard, i);
                    battleKaizinCardDataList.Add(new BattleKaizinCardData(kaizinCardData, 1));
                }

                //消費したバトルエネルギー量を計算
                int spentBattleEnergy = CalcSpentBattleEnergy(rankingPvpBattleBeginRet.uc);

                // The two literal ids fill the DNA set and code slots; the ranking end path never
                // reads them.
                _battleData = new PvpBattleData(
                        BattleType.PvpBattle,
                        PvpBattleType.RankingPvpBattle,
                        playerBattleKaizinCardDataList,
                        OpponentType.StrikeTarget, 
                        battleKaizinCardDataList, 
                        1,
                        111310010,
                        pvpTargetDetailData,
                        spentBattleEnergy);

                // Exp delta stays 0 when the reply holds no exp change.
                int deltaExp = 0;
                if (rankingPvpBattleBeginRet.uc.exp != null) {
                    deltaExp = rankingPvpBattleBeginRet.uc.exp.delta;
                }

                // One shared buff list gets both decks' buff actions by ref, as in the strike
                // path.
                List<ActionCvData> buffActionCvDataList = new List<ActionCvData>();

                //ヒーローユーザカードデッキ生成（バフ計算もここで）
                _userKaizinCardDeck = new StrikerKaizinCardDeck(this);
                _userKaizinCardDeck.Init(playerBattleKaizinCardDataList, ref buffActionCvDataList,
                    -1, /* activationThreadshold */ -1, /* stormThreshold */ -1);
                BattleKaizinCardDeckData userDeckData = _userKaizinCardDeck.GetBattleKaizinCardDeckData();

                //ターゲットユーザデッキ生成（バフ計算もここで）
                _opponentKaizinCardDeck = new StrikeTargetKaizinCardDeck(this);
                _opponentKaizinCardDeck.Init(battleKaizinCardDataList, ref buffActionCvDataList,
                    -1, /* activationThreadshold */ -1, /* stormThreshold */ -1);
                BattleKaizinCardDeckData opponentDeckData = _opponentKaizinCardDeck.GetBattleKaizinCardDeckData();

                // Client state is updated from the reply only after spent energy and both decks
                // are done.
                _clientLogic.UpdateUnifiedChanged(rankingPvpBattleBeginRet.uc);

                // The UI response waits for HandleEnterBattle to complete; entrapped is fixed to
                // false for ranking battles.
                HandleEnterBattle(rankingPvpBattleBeginRet.helpers, delegate () {

                    //オート戦闘コントロール
                    bool isAutoSkip = false;
                    bool isManualAutoBattle = false;
                    bool isManualSkillActivation = false;
                    ClCvEventMgr.ReqActivateAutoControlEventArgs autoArgEvent
                        = new ClCvEventMgr.ReqActivateAutoControlEventArgs(isAutoSkip, isManualAutoBattle, isManualSkillActivation);
                    ClCvEventMgr.SendReqActivateAutoControlEvent(autoArgEvent);

                    PvpBattleData pvpBattleData = _battleData as PvpBattleData;
                    PvpBattleUiData pvpBattleUiData = new PvpBattleUiData(
                        pvpBattleData._pvpBattleType,
                        userDeckData, 
                        opponentDeckData, 
                        buffActionCvDataList,
                        pvpTargetDetailData,
                        false, /* entrapped */
                        deltaExp,
                        _allOutAttackValue);

                    // The response also carries the reply's opponent type; no start action is
                    // recorded here, unlike the strike path.
                    ClCvEventMgr.ResEnterRankingPvpBattleEventArgs resEvent
                        = new ClCvEventMgr.ResEnterRankingPvpBattleEventArgs(ClientErrorCode.NoError, 
                                                                             pvpBattleUiData,
                                                                             rankingPvpBattleBeginRet.oppyType);
                    ClCvEventMgr.SendResEnterRankingPvpBattleEvent(resEvent);
                });
            } )
        );
	}
	
    /// ----------------------------------------------------------------
    /// <summary>
    /// ランキングバトル終了要求イベントハンドラ
    /// </summary>
    private void HandleReqExitRankingPvpBattleEvent(System.EventArgs eventArgs) 
    {
        // Leaving a ranking battle only echoes the battle type and result type back, with no
        // server call and no change of state.
        ClCvEventMgr.ReqExitRankingPvpBattleEventArgs reqEvent = eventArgs as ClCvEventMgr.ReqExitRankingPvpBattleEventArgs;
        ClCvEventMgr.ResExitRankingPvpBattleEventArgs resEvent 
            = new ClCvEventMgr.ResExitRankingPvpBattleEventArgs(reqEvent._battleType, reqEvent._battleResultType);
        ClCvEventMgr.SendResExitRankingPvpBattleEvent(resEvent);
    }
}
