/*
 * Answers the view side's requests for a running mission, mostly by gathering state from
 * _inGameScene, _missionAcquiredItemData and several managers and sending a matching response
 * through ClCvEventMgr. The spin cycle spans two handlers. HandleReqCmStartSpinEvent charges the
 * spin cost, and HandleReqCmResultDataCvEvent later resolves the spun slots into a pattern,
 * reward, coins, a predicted next pattern and ceiling counts. The maximum-mode fields
 * (_isMaximumMode, _maximumModeComboCount, _maximumModeSlotPatternIdList,
 * _maximumModeAcquiredItemData) are shared state that CheckMaximumMode and StopMaximumMode change
 * and the result and UI-info handlers read. _prevMissionEventType is set after each spin result
 * and decides whether the next spin costs coins. Entering, exiting, resurrecting and friend
 * requests post to the server and finish their work in the response callbacks.
 */
using System;
using System.Collections.Generic;
using SecureTypeForUnity;
using System.Linq;
using UnityEngine;

public partial class MissionScene : Scene {
    /// <summary>
    /// Takes a snapshot of the current mission's progress and sends it to the view as one
    /// MissionDataCv; it changes no state.
    /// </summary>
    void HandleReqMissionDataCvEvent(EventArgs eventArgs) {
        var args = eventArgs as ClCvEventMgr.ReqMissionDataCvEventArgs;

        int missionId = args._missionId;
        MissionDataCl missionDataCl = this._inGameScene._missionDataCl;
        int missionLv = this._inGameScene._missionLvMgr.GetMissionLv();
        int conquestValue = missionDataCl.GetCurConquestValue(missionLv);
        SecureLong coin = new SecureLong(this._missionAcquiredItemData.GetCoin());
        SecureLong prevCoin = new SecureLong(this._missionAcquiredItemData._prevCoin);
        int accSpinCount = this._spinCountMgr.GetAccSpinCount();
		long cmSlotPatternProbId = this._cmSlotPatternProbMgr.GetCmSlotPatternProbId();
        int missionDropItemLvId = this._inGameScene._missionDropItemLvMgr.GetMissionDropItemLvId();
        // The getters fill a list that the caller supplies, so fresh lists are created here and
        // handed in.
        List<SecureInt> kaizinCardIdList = new List<SecureInt>();
        this._missionAcquiredItemData.GetKaizinCardIdList(kaizinCardIdList);
        List<SecureInt> partsCardIdList = new List<SecureInt>();
        this._missionAcquiredItemData.GetPartsCardIdList(partsCardIdList);
        SmModeType smModeType = this._inGameScene._smModeMgr.GetSmModeType();
        int maximumModeLv = this._inGameScene._smModeMgr.GetmaximumModeLv();
        int leaderId = this._clientLogic._player._leaderId;

        // AddRange copies the counts into a new list that belongs to the response.
        List<int> aquiredDnaCountListInCurMission = new List<int>();
        aquiredDnaCountListInCurMission.AddRange(_clientLogic._dnaCodeMgr.GetAquiredDnaCountListInCurMission());

        // Area and stage ids are derived from the mission id because the world data looks up a
        // mission's server record by all three.
        int areaId = MissionDbMgr.GetAreaDbId(missionId);
        int stageId = MissionDbMgr.GetStageDbId(missionId);
		var missionSvData = this._clientLogic._worldData.GetMissionSvData(
			areaId,
			stageId,
			missionId
		);

		// repeat stays 0 when the world data holds no server record for this mission.
		int repeat = 0;
		if( missionSvData!=null ){
			repeat = missionSvData._svData.repeat;
		}

        // _prevMissionEventType is the event type of the last resolved spin, so the view also
        // learns whether the next spin is free.
        MissionDataCv missionDataCv = new MissionDataCv(
            missionId,
            conquestValue,
            coin,
            prevCoin,
            kaizinCardIdList,
            partsCardIdList,
            missionLv,
            accSpinCount,
            cmSlotPatternProbId,
            missionDropItemLvId,
            smModeType,
            maximumModeLv,
            leaderId,
            aquiredDnaCountListInCurMission,
			repeat,
			this._prevMissionEventType
        );

        ClCvEventMgr.SendResMissionDataCvEvent(new ClCvEventMgr.ResMissionDataCvEventArgs(missionDataCv));
    }

    /// <summary>
    /// Sends only the current mission level and mode type, which is all the view needs to activate
    /// its UI.
    /// </summary>
    void HandleReqCmUiActivateDataEvent(EventArgs eventArgs) {
        int missionLv = this._inGameScene._missionLvMgr.GetMissionLv();
        SmModeType smModeType = this._inGameScene._smModeMgr.GetSmModeType();

        var resArgs = new ClCvEventMgr.ResCmUiActivateDataEventArgs(
            missionLv,
            smModeType
        );

        ClCvEventMgr.SendResCmUiActivateDataEvent(resArgs);
    }
    
    /// <summary>
    /// Resolves one spin from the slot ids in args._slotIdListDict. The steps are: match a pattern,
    /// update maximum mode, predict the next pattern, set the reward, count coins, build a result
    /// per event type and send it (conquest events reply later through a callback), then add the
    /// coins, save, update ceilings and record the action. The order matters because
    /// CheckMaximumMode can start, advance or stop maximum mode before the next pattern is read
    /// from _maximumModeSlotPatternIdList.
    /// </summary>
    void HandleReqCmResultDataCvEvent(EventArgs eventArgs) {
        var args = eventArgs as ClCvEventMgr.ReqCmResultDataCvEventArgs;
        
        var missionId = args._missionId;
        // Supplies the pattern group id, reward money and exp, coins per spin and the card event
        // ids used below.
        var missionDbData = MissionDbMgr.Instance.GetMissionDbData(missionId);
        {
            // スピン後の所持コイン．
            long coinAfterSpin = 0;
            {
                // Read before this spin's coins are added further down, so it is the balance after
                // HandleReqCmStartSpinEvent took the spin cost. It is the base for the penalty
                // ratio and is sent to the view.
                coinAfterSpin = this._missionAcquiredItemData.GetCoin();
            }

            // Despite its name, prevSlotPatternId holds the pattern predicted for the next spin
            // and ends up in _nextSlotPatternIdPredicted; -1 means none has been chosen.
            int coinSlotPatternId = -1;
            int prevSlotPatternId = -1;
            List<SlotIdData> slotIdDataList = new List<SlotIdData>();
            Dictionary<SlotMatchLineType, List<SlotIdData>> slotIdDataListDict = null;

            SlotMatchLineType slotMatchLine = SlotMatchLineType.Invalid;
            // Matches the spun slot ids against the patterns of the mission's group; the matched
            // line comes back through slotMatchLine.
            coinSlotPatternId = CmSlotPatternDbMgr.Instance.GetMatchedSlotPatternId(missionDbData.cmSlotPatternGrpId, args._slotIdListDict, out slotMatchLine, 3);
            {
                // Only the side effects are used here. If maximum mode stops, StopMaximumMode has
                // already added the bonus items to _missionAcquiredItemData, so the returned card
                // list is not forwarded.
                List<CardDataCv> maximuModeRewardCardList = null;
                this.CheckMaximumMode(missionDbData.cmSlotPatternGrpId, coinSlotPatternId, out maximuModeRewardCardList);
            }

            // 次のスロットパターンを決める．
            {
                // While maximum mode runs and the combo count indexes into the precomputed list,
                // the next pattern comes from that list; for example, combo 2 with four stored ids
                // gives list[2]. The bounds check matters because the list can hold fewer than six
                // ids when precomputing stopped early. Outside that case the probability manager
                // draws a pattern.
                if( this._isMaximumMode
					&& this._maximumModeComboCount >= 0
                    && this._maximumModeComboCount < this._maximumModeSlotPatternIdList.Count ) 
                {
                    prevSlotPatternId = this._maximumModeSlotPatternIdList[ this._maximumModeComboCount ];
                }
                else 
                {
                    var isBeginner = this._clientLogic._player.IsBeginner();
                    var isAutoMode = (this._inGameScene._slotMachControlType == SlotMachControlType.Auto);
                    prevSlotPatternId = this._cmSlotPatternProbMgr.GetCmSlotPatternId( this._isMaximumMode, this._maximumModeComboCount, isBeginner, isAutoMode);
                }
            }

            // Builds the per-line slot data from the same ids; it is sent with the result and
            // recorded in the action log.
            slotIdDataListDict = new Dictionary<SlotMatchLineType, List<SlotIdData>>();
            CmSlotPatternDbMgr.Instance.GetSlotIdDataListDict(args._slotIdListDict, slotIdDataListDict);
            // The matched pattern's DB row decides the event type, conquest points, reward coins
            // and penalty ratio.
            CmSlotPatternDataDb cmSlotPatternDataDb = CmSlotPatternDbMgr.Instance.GetCmSlotPatternDataDb(
                missionDbData.cmSlotPatternGrpId,
                coinSlotPatternId
                );

            int curEnergy = this._clientLogic._player._curEnergy;

            // A fresh MissionRewardData is made on every spin. Conquest value is 0 in maximum
            // mode. Otherwise a forced value from the request wins, and only if it is above 0; a
            // forced 0 or a negative value falls back to the pattern's rewardConquestPoint.
            this._inGameScene._missionRewardData = new MissionRewardData();
            this._inGameScene._missionRewardData._missionId = missionId;
            this._inGameScene._missionRewardData._money = missionDbData.rewardMoney;
            this._inGameScene._missionRewardData._exp = missionDbData.rewardExp;
            if (this._isMaximumMode) {
                this._inGameScene._missionRewardData._conquestValue = 0;
            }
            else if (args._forcedConquestValue > 0) {
                this._inGameScene._missionRewardData._conquestValue = args._forcedConquestValue;
            }
            else {
                this._inGameScene._missionRewardData._conquestValue = cmSlotPatternDataDb.rewardConquestPoint;
            }
            // For every event except AcdBattle the reward is applied to the scene at once and the
            // data reset. For AcdBattle it stays on _inGameScene._missionRewardData, where the
            // coin and penalty fields below are stored.
            if (cmSlotPatternDataDb.eventType != MissionEventType.AcdBattle) {
                this._inGameScene.ApplyMissionRewardData(this._inGameScene._missionRewardData);
                this._inGameScene._missionRewardData.Reset();
            }

            // Collects this spin's coins; it is added to the acquired items only after the result
            // has been sent.
            SecureLong coinObtained = 0L;
            int missionLv = this._inGameScene._missionLvMgr.GetMissionLv();
            
			// HandleReqCmStartSpinEvent reads this to make the spin after a ReplayEvent free, and
			// MissionDataCv reports it.
			this._prevMissionEventType = cmSlotPatternDataDb.eventType;

            // ThreeReplay pays no coins. In maximum mode the pattern's coin reward is paid
            // whatever the event type. Otherwise coins are handled only in the Invalid or
            // NewNormal mode, and other modes pay nothing here.
            var cmSlotPattern = CmSlotPatternDbMgr.GetCmSlotPattern( coinSlotPatternId );
            if( cmSlotPattern == CmSlotPattern.ThreeReplay ){
                // 空振り！
            }
            else if( this._isMaximumMode ) {
                SecureInt coinTemp = cmSlotPatternDataDb.GetRewardCoin(missionLv);
                coinObtained += coinTemp;
            }
            else {
                var smMode = this._inGameScene._smModeMgr.GetSmModeType();

                if( smMode == SmModeType.Invalid
                    || smMode == SmModeType.NewNormal ){
                    SecureInt coinTemp = cmSlotPatternDataDb.GetRewardCoin(missionLv);

                    // For AcdBattle the coin reward is kept as _cmResultCoin instead of being paid
                    // now. The penalty is ceil(coinAfterSpin × ratio) for a positive ratio: 1000 ×
                    // 0.15 gives 150, and 1001 × 0.15 = 150.15 gives 151. A negative ratio stores
                    // -1, and a ratio of 0 stores 0.
                    if( cmSlotPatternDataDb.eventType == MissionEventType.AcdBattle ){
                        //阿吽を発動して継続を倒した時の報酬
                        this._inGameScene._missionRewardData._cmResultCoin = (int)coinTemp;

                        int paneltyCoin = 0;
                        float paneltyCoinRatio = cmSlotPatternDataDb.GetPaneltyCoinRatio(missionLv);
                        float paneltyCoinFloat = 0f;
                        if( paneltyCoinRatio > 0f ){
                            paneltyCoinFloat = coinAfterSpin * paneltyCoinRatio;
                            paneltyCoin = Mathf.CeilToInt(paneltyCoinFloat);
                        }
                        else if( paneltyCoinRatio < 0f ){
                            paneltyCoin = -1;
                        }
                        this._inGameScene._missionRewardData._cmPaneltyCoin = paneltyCoin;
                    }
                    else {
                        // Every other event pays its coins immediately and carries no penalty.
                        coinObtained += coinTemp;

                        //勝敗に関わらず、コインは付与される
                        this._inGameScene._missionRewardData._cmPaneltyCoin = 0L;
                    }
                }
            }

            // Counts every resolved spin, ThreeReplay included.
            this._spinCountMgr.IncreaseAccSpinCount();

            // Sent with the response so the view knows whether the current level counts as
            // cleared.
            bool isLvCleared = this._inGameScene._missionDataCl.IsCleared(missionLv);

            SmResultDataCv smResultDataCv = null;
            switch (cmSlotPatternDataDb.eventType) {
                case MissionEventType.RecoveryCoin:
                    // Recovery pays ThreeSleep twice the level's coins per spin, TwoSleep once,
                    // and any other pattern nothing. With 30 coins per spin that is 60, 30 or 0.
                    SecureInt coinPerSpin = (SecureInt)missionDbData.GetCoinPerSpin(this._inGameScene._missionLvMgr.GetMissionLv());
                    SecureInt recoveryCoin = 0;

                    {
                        var cmSp = CmSlotPatternDbMgr.GetCmSlotPattern( coinSlotPatternId );
                        if( cmSp == CmSlotPattern.ThreeSleep ){
                            recoveryCoin = (SecureInt)(2 * coinPerSpin);
                        }
                        else if( cmSp == CmSlotPattern.TwoSleep ){
                            recoveryCoin = coinPerSpin;
                        }
                    }


                    coinObtained += recoveryCoin;

                    smResultDataCv = new CmResultDataCv(
                        cmSlotPatternDataDb.eventType,
                        coinSlotPatternId,
                        slotIdDataList,
                        slotMatchLine,
                        this._inGameScene._missionRewardData._money,
                        this._inGameScene._missionRewardData._exp,
                        this._inGameScene._missionRewardData._conquestValue,
                        curEnergy,
                        null);
                    break;

                // The conquest result is produced asynchronously by _missionEventMgr. The callback
                // adds coinAfterSpin and sends the response itself, reading the maximum-mode
                // fields at the time it runs. smResultDataCv stays null in this branch, so the
                // action recorded below carries no result object for conquest events.
                case MissionEventType.ConquestEvent:
                    {
                        this.HandleConquestEvent(
                                cmSlotPatternDataDb,
                                slotIdDataList,
                                coinSlotPatternId,
                                curEnergy,
                                coinAfterSpin,
                                missionId,
                                slotMatchLine,
                                slotIdDataListDict,
                                prevSlotPatternId,
                                (SmResultDataCv smResultDatCvByConquestEvent) => {
                                    smResultDatCvByConquestEvent._coinAfterSpin = coinAfterSpin;

                                    ClCvEventMgr.SendResCmResultDataCvEvent( this,
                                        new ClCvEventMgr.ResCmResultDataCvEventArgs(smResultDatCvByConquestEvent, isLvCleared, this._isMaximumMode, this._maximumModeComboCount));
                                });
                    }
                    break;
                // The card event id depends on both level and pattern. GetMissionEventDataCvList
                // draws random entries from that event, and ApplyRewardData credits them and
                // returns the cards shown in the result.
                case MissionEventType.PartsCardReward:
                case MissionEventType.KaizinCardReward:
                    long missionEventId = missionDbData.GetCardEventId(missionLv, coinSlotPatternId);	
                    List<MissionEventCvData> missionEventDataCvList = new List<MissionEventCvData>();
                    GetMissionEventDataCvList(missionEventId, coinSlotPatternId, missionEventDataCvList);

                    List<CardDataCv> cardDataCvList = new List<CardDataCv>();
                    ApplyRewardData(missionEventDataCvList, cardDataCvList);

                    // 最後に報酬情報を送っちゃう．
                    smResultDataCv = new MissionEventSvResultDataCv(
                        cmSlotPatternDataDb.eventType,
                        coinSlotPatternId,
                        slotIdDataList,
                        slotMatchLine,
                        this._inGameScene._missionRewardData._money,
                        this._inGameScene._missionRewardData._exp,
                        this._inGameScene._missionRewardData._conquestValue,
                        curEnergy,
                        null);

                    if( cardDataCvList != null ){
                        ((MissionEventSvResultDataCv)smResultDataCv)._cardDataCvList.AddRange( cardDataCvList );
                    }
                    break;
                // The enemies for the battle are drawn from the mission's enemy event for this
                // level and pattern.
                case MissionEventType.AcdBattle:
                    {
                        List<KaizinCardData> enemyKaizinCardList = new List<KaizinCardData>();
                        GetEnemyList(missionId, coinSlotPatternId, enemyKaizinCardList);

                        smResultDataCv = new AcdBattleSmResultDataCv(
                            cmSlotPatternDataDb.eventType,
                            coinSlotPatternId,
                            slotIdDataList,
                            slotMatchLine,
                            this._inGameScene._missionRewardData._money,
                            this._inGameScene._missionRewardData._exp,
                            this._inGameScene._missionRewardData._conquestValue,
                            curEnergy,
                            null,
                            enemyKaizinCardList);
                    }
                    break;
                // Needs no extra data; its effect is the free next spin through
                // _prevMissionEventType.
                case MissionEventType.ReplayEvent:
                    {
                        smResultDataCv = new CmResultDataCv(
                                cmSlotPatternDataDb.eventType,
                                coinSlotPatternId,
                                slotIdDataList,
                                slotMatchLine,
                                this._inGameScene._missionRewardData._money,
                                this._inGameScene._missionRewardData._exp,
                                this._inGameScene._missionRewardData._conquestValue,
                                curEnergy,
                                null);
                    }
                    break;
                default:
                    break;
            }

            // Conquest events fill these fields and send in their callback, so only the other
            // events are completed and sent here.
            if (cmSlotPatternDataDb.eventType != MissionEventType.ConquestEvent) {
                smResultDataCv._slotDataListDict = slotIdDataListDict;
                smResultDataCv._nextSlotPatternIdPredicted = prevSlotPatternId;
                smResultDataCv._coinAfterSpin = coinAfterSpin;

                ClCvEventMgr.SendResCmResultDataCvEvent(this, new ClCvEventMgr.ResCmResultDataCvEventArgs(smResultDataCv, isLvCleared, this._isMaximumMode, this._maximumModeComboCount));
            }

            // In maximum mode the same coins are also collected in _maximumModeAcquiredItemData,
            // which StopMaximumMode multiplies into a bonus.
            this._missionAcquiredItemData.AddCoin(coinObtained);

			if( this._isMaximumMode ){
                this._maximumModeAcquiredItemData._coin += coinObtained;
            }

            // セーブデータ更新．

            this._inGameScene.SaveMission();


            // Each of the four ceiling counters (THREE_SEARCH, THREE_STEAL, THREE_DANGER,
            // TWO_DANGER) goes up on every spin whose pattern is not its own, and is reset when
            // its own pattern comes up. For example, a ThreeSteal spin raises the other three
            // counters and resets THREE_STEAL.
            switch(cmSlotPattern) {
                case CmSlotPattern.ThreeSearch:
                    break;
                default:
                    this._slotMachCelingSystem.AccumulateCelingCount(CmCeilingType.THREE_SEARCH);
                    break;
            }

            switch(cmSlotPattern) {
                case CmSlotPattern.ThreeSearch:
                    this._slotMachCelingSystem.ResetCeilingCount(CmCeilingType.THREE_SEARCH);
                    break;
            }


            
            switch(cmSlotPattern) {
                case CmSlotPattern.ThreeSteal:
                    break;
                default:
                    this._slotMachCelingSystem.AccumulateCelingCount(CmCeilingType.THREE_STEAL);
                    break;
            }

            switch(cmSlotPattern) {
                case CmSlotPattern.ThreeSteal:
                    this._slotMachCelingSystem.ResetCeilingCount(CmCeilingType.THREE_STEAL);
                    break;
            }


            switch(cmSlotPattern) {
                case CmSlotPattern.ThreeDanger:
                    break;
                default:
                    this._slotMachCelingSystem.AccumulateCelingCount(CmCeilingType.THREE_DANGER);
                    break;
            }

            switch(cmSlotPattern) {
                case CmSlotPattern.ThreeDanger:
                    this._slotMachCelingSystem.ResetCeilingCount(CmCeilingType.THREE_DANGER);
                    break;
            }


            switch(cmSlotPattern) {
                case CmSlotPattern.TwoDanger:
                    break;
                default:
                    this._slotMachCelingSystem.AccumulateCelingCount(CmCeilingType.TWO_DANGER);
                    break;
            }

            switch(cmSlotPattern) {
                case CmSlotPattern.TwoDanger:
                    this._slotMachCelingSystem.ResetCeilingCount(CmCeilingType.TWO_DANGER);
                    break;
            }

            // 記録する．
            ClientActionData clientActionData = new CmActionData( missionDbData.cmSlotPatternGrpId, slotIdDataListDict, slotMatchLine, coinSlotPatternId, cmSlotPatternDataDb.eventType, smResultDataCv );
            // The recorded actions are collected later by HandleReqExitMissionEvent and sent with
            // the mission-complete request.
            ClientActionRecorder.RecordClientAction( clientActionData );
        }
    }

    /// <summary>最大化モード実行中のチェックと更新</summary>
    void CheckMaximumMode( int slotPatternGroupId, int slotPatternId, out List<CardDataCv> maximuModeRewardCardList) {
        maximuModeRewardCardList = null;

        // チュートリアル中なら何もしない
        var isDoingTutorial = ClCvCommonInterface._sceneEvtUiCtrl.IsDoingTutorial();
        // During the tutorial, maximum mode is neither started nor advanced, and the out list
        // stays null.
        if( isDoingTutorial ){
            return;
        }

        // ７レアかどうか
        {
            // Only a BonusWin pattern keeps or starts maximum mode; any other win type ends a
            // running one.
            var winType = CmSlotPatternDbMgr.Instance.GetWinType(slotPatternGroupId, slotPatternId);

            if(winType == CmSlotPatternWinType.BonusWin){
                if( this._isMaximumMode ){
                    // The combo count climbs up to 6; a BonusWin that arrives at combo 6 ends the
                    // mode and pays out.
                    if( this._maximumModeComboCount < 6 ){
                        ++this._maximumModeComboCount;
                    }
                    else {
                        this.StopMaximumMode( out maximuModeRewardCardList );
                    }
                }
                else {
                    // Maximum mode starts when the random float is at or below
                    // MaximumModeProbability.
                    var f = ClientCommonFunc.GetRandomFloat();
                    if( f <= ClientLogicConst._data.MaximumModeProbability ){
                        this._isMaximumMode = true;
                        this._maximumModeComboCount = 0;
                        this._maximumModeAcquiredItemData.Reset();
                        this._maximumModeSlotPatternIdList.Clear();


                        // Precomputes up to six patterns for the mode. _isMaximumMode is already
                        // true, so each draw uses the maximum-mode probabilities. The list keeps
                        // the first non-BonusWin pattern and stops there; for example, BonusWin,
                        // BonusWin, other gives three ids.
                        var isBeginner = this._clientLogic._player.IsBeginner();
                        var isAutoMode = (this._inGameScene._slotMachControlType == SlotMachControlType.Auto);
                        {
                            var tempMaximumModeComboCount = 0;
                            for(var i=0;i<6;++i){
                                var tempSlotPatternId = this._cmSlotPatternProbMgr.GetCmSlotPatternId( this._isMaximumMode, tempMaximumModeComboCount, isBeginner, isAutoMode );
                                this._maximumModeSlotPatternIdList.Add( tempSlotPatternId );
                                ++tempMaximumModeComboCount;

                                // ７レアでなければそこで打ち切る．
                                var maximumModeSlotPatternWinType = CmSlotPatternDbMgr.Instance.GetWinType( slotPatternGroupId, tempSlotPatternId );
                                if( maximumModeSlotPatternWinType != CmSlotPatternWinType.BonusWin ){
                                    break;
                                }
                            }
                        }
                    }
                }
            }
			else {
                // A non-BonusWin spin during maximum mode ends it and pays whatever bonus is due.
                if( this._isMaximumMode ){
                    this.StopMaximumMode( out maximuModeRewardCardList );
                }
            }
        }
    }

    /// <summary>
    /// Pays the maximum-mode bonus and then clears all maximum-mode state. The out list is empty
    /// rather than null even when nothing is paid.
    /// </summary>
    void StopMaximumMode( out List<CardDataCv> maximuModeRewardCardList ) {
        maximuModeRewardCardList = new List<CardDataCv>();
        {
            // Combos of 0 or 1 pay nothing. From combo 2 on, everything collected during the mode
            // is added again bonusCount (= combo − 1) more times. For example, combo 3 with 200
            // coins and 2 cards adds 400 coins and two more copies of each card, giving a list of
            // 4.
            if( (this._isMaximumMode)
				&& (this._maximumModeComboCount >= 2) )
            {
                int bonusCount = this._maximumModeComboCount - 1;

                // コイン
                {
                    this._missionAcquiredItemData.AddCoin( (SecureLong)(this._maximumModeAcquiredItemData._coin * bonusCount) );
                }

                // カイジンさん
                {
                    foreach(var kaizinCardData in this._maximumModeAcquiredItemData._kaizinCardIdList){
                        for( int i=0; i<bonusCount; ++i ){
                            this._missionAcquiredItemData.AddKaizinCard( kaizinCardData._id );
                            maximuModeRewardCardList.Add( kaizinCardData );
                        }
                    }
                }

                // 武装
                {
                    foreach(var partsCardData in this._maximumModeAcquiredItemData._partsCardIdList){
                        for( int i=0; i<bonusCount; ++i ){
                            this._missionAcquiredItemData.AddPartsCard( partsCardData._id );
                            maximuModeRewardCardList.Add( partsCardData );
                        }
                    }
                }
            }
        }

        // Runs whether or not a bonus was paid, so the next mode starts from empty collections.
        this._maximumModeAcquiredItemData.Reset();
        this._isMaximumMode = false;
        this._maximumModeComboCount = 0;
        this._maximumModeSlotPatternIdList.Clear();
    }

    /// <summary>
    /// The energy check is local. A requirement above max energy gives ExceedMaxEnergy, and one
    /// above current energy gives NotEnoughEnergy; both answer at once without contacting the
    /// server. Only Done posts the begin request and enters the mission from the response callback.
    /// </summary>
    protected virtual void HandleReqEnterMissionEvent(EventArgs eventArgs) {
        var args = eventArgs as ClCvEventMgr.ReqEnterMissionEventArgs;
        // 突入条件となるエナジーを取得．

        int reqEnergy = this.GetReqEnergy( args._missionId, args._missionLv );
        
        EnterMissionResultType enterMissionResultType = EnterMissionResultType.Done;

        // エナジーが足りない場合は，突入できない．
        if (this._clientLogic._player._maxEnergy < reqEnergy) {
            enterMissionResultType = EnterMissionResultType.ExceedMaxEnergy;
        }
        //エナジーが必要数にたりないけど、リザーブETを使用すめばいける
        else if (this._clientLogic._player._curEnergy < reqEnergy) {
            enterMissionResultType = EnterMissionResultType.NotEnoughEnergy;
        }

        if (enterMissionResultType == EnterMissionResultType.Done) {
            var param = new Entity.CreateMissionParam();
            param.txNo = this._clientLogic._txNo;
            param.missionId = args._missionId;
            param.lv = args._missionLv;

            // 今回は固定値を送っときます．
            param.reqStrangers = 1;
            
            ClientResource.Post(
                ClientResource.GetUri("/players/{0}/missionRoom/begin", new object[] { this._clientLogic._accountClData._playerId }),
                param,
                (Response res) => {
                    // Applies the server's changes and takes the first stranger offered, or null
                    // when none came back.
                    var createMissionResult = JsonFx.Json.JsonReader.Deserialize<Entity.BeginMissionResult>(res.recvString);

                    this._clientLogic.UpdateUnifiedChanged(createMissionResult.uc);
                    this._clientLogic._raidCount = createMissionResult.room.raidCnt;
                    Entity.FriendInfo friendInfo = null;
                    if (createMissionResult.room.strangers != null && createMissionResult.room.strangers.Count > 0) {
                        friendInfo = createMissionResult.room.strangers[0];
                    }
                    this._inGameScene.UpdateFriendInfo(friendInfo);
                    // The id is set on the mission data before SendEnterMissionEvent resets and
                    // initialises the scene for this mission.
                    this._inGameScene._missionDataCl._id = args._missionId;

                    this.SendEnterMissionEvent(args._missionId, enterMissionResultType, args._missionLv, null, null, 0);
                    // Kept from the start, to be taken up again before its first spin too
                    this._inGameScene.SaveMission();
                });
        }
        else{
            this.SendEnterMissionEvent(args._missionId, enterMissionResultType, args._missionLv, null, null, 0);
        }
    }

    /// <summary>
    /// Advances the mission mode first, so the level sent back is the new one.
    /// </summary>
    void HandleReqProgressNextModeEvent(EventArgs eventArgs) {
        this._inGameScene._missionLvMgr.ProgressNextMode();


        int missionLv = this._inGameScene._missionLvMgr.GetMissionLv();
        ClCvEventMgr.SendResProgressNextModeEvent(new ClCvEventMgr.ResProgressNextModeEventArgs(missionLv));
    }
    
    /// <summary>
    /// Builds the result-screen totals after the mission's rewards are applied to the scene. It
    /// decides whether this run completes the mission's final repeat, which determines if clear
    /// items are granted.
    /// </summary>
    void HandleReqCaledMissionAcquiredItemEvent(EventArgs eventArgs) {
        this._inGameScene.ApplyMissionRewardDataNew(this._missionAcquiredItemData);

        int missionLv = this._inGameScene._missionLvMgr.GetMissionLv();
        SecureLong coin = new SecureLong(this._missionAcquiredItemData.GetCoin());
        SecureLong money = this._missionAcquiredItemData.GetCalcedMoneyFromCoin(missionLv);
        SecureInt exp = this._missionAcquiredItemData.GetRewardExp();

        var missionDbData = MissionDbMgr.Instance.GetMissionDbData(this._missionId);

        // Indexed by mission level, so the level must lie within clearMoneyList.
        var ramCost = missionDbData.clearMoneyList[missionLv];
        // isFirstClear stays true when no server record for this mission exists in its area.
        // isCleared then needs repeatCount 1. With an existing record, isCleared needs the stored
        // repeat to equal repeatCount − 1; for example, with repeatCount 3 a stored repeat of 2
        // clears it and 1 does not.
        bool isFirstClear = true;
        bool isCleared = false;
        {
            var areaId = MissionDbMgr.GetAreaDbId( this._inGameScene._missionDataCl._id );
            var areaData = this._clientLogic._worldData.GetAreaData( areaId );
            if( areaData != null ){
                foreach( var missionStage in areaData._svData.stages ){
                    foreach( var mission in missionStage.missions ){
                        if( mission.id == this._missionId ){
                            isFirstClear = false;
                            if( mission.repeat == missionDbData.repeatCount - 1 ){
                                isCleared = true;
                            }
                        }
                    }
                }
            }
        }
        if( isFirstClear && missionDbData.repeatCount == 1 ){
            isCleared = true;
        }
        List<int> clearItemIdList = new List<int>();
        if( isCleared ){
            clearItemIdList.AddRange( missionDbData.clearItem );
        }

        List<CardDataCv> kaizinCardDataCvList = new List<CardDataCv>();
        {
            // A card counts as new when its id is not yet in _cardDefIdHashSet. Adding it there
            // means a second copy of the same id later in this list is reported as not new.
            foreach( SecureInt tempKaizinCardDbId in this._missionAcquiredItemData._kaizinCardIdList )
            {
                bool isNew = this._clientLogic._cardDefIdHashSet.Contains( (int)tempKaizinCardDbId );
                if( isNew ){
                    isNew = false;
                }
                else{
                    this._clientLogic._cardDefIdHashSet.Add( (int)tempKaizinCardDbId );
                    isNew = true;
                }
                kaizinCardDataCvList.Add( new CardDataCv( CardType.KaizinCard, tempKaizinCardDbId, isNew) );
            }
        }
        
        List<SecureInt> partsCardIdList = new List<SecureInt>();
        partsCardIdList.AddRange( this._missionAcquiredItemData._partsCardIdList );

        // A copy, so the response does not share the acquired-item dictionary.
        var dnaCodeCountDic = new Dictionary<int, int>(this._missionAcquiredItemData._dnaCodeCountDic);

        var resCaledMissionAcquiredItemEvent = new MissionAcquiredItemCvData(
            coin,
            money,
            exp,
            kaizinCardDataCvList,
            partsCardIdList,
            dnaCodeCountDic,
            ramCost,
            clearItemIdList
        );

        ClCvEventMgr.SendResCaledMissionAcquiredItemEvent(new ClCvEventMgr.ResCaledMissionAcquiredItemEventArgs(resCaledMissionAcquiredItemEvent));
    }
    //リザルト後にミッションUIを閉じる→ホーム画面に移動する
    void HandleReqExitMissionEvent(EventArgs eventArgs) {
        // Both branches leave the mission locally at once without waiting for the server, and both
        // clear the mission save data at the end.
        var args = eventArgs as ClCvEventMgr.ReqExitMissionEventArgs;

        if( args._isCleared ) {
			 // Read before ExitMission resets the level manager.
			 int missionLv = this._inGameScene._missionLvMgr.GetMissionLv();


			// Takes the actions recorded during the mission and empties the recorder so the next
			// mission starts a fresh log.
			string actionDataStr = ClientActionRecorder.GetClientActionData();
			ClientActionRecorder.Clear();
            var missionCompleteSvData = new MissionCompleteSvData(this._clientLogic._txNo, args._missionAcquiredItemCvData, missionLv, null, false, actionDataStr);

            // Only the first DNA piece in the completion data is used; the loop breaks after one
            // item.
            foreach (var dnaPieceQuantity in missionCompleteSvData._entity.dnaPieces) {
                this._clientLogic._dnaCodeMgr.CalcRecentDnaSetDbId(dnaPieceQuantity.compItemId);
                break;
            }


			// In dev mode the completion is posted to the endDev path instead.
			string path = "/players/{0}/missionRoom/end";
			if( RbDebug._setting._IsDevMode ){
				path = "/players/{0}/missionRoom/endDev";
			}
			
            ClientResource.Post(
                ClientResource.GetUri(path, new object[] { this._clientLogic._accountClData._playerId })
                , missionCompleteSvData._entity
                , (Response res) => {
					
                // The exit response is sent only after the server's changes are applied, using the
                // mission id still held by _missionDataCl.
                var unifiedChanged = JsonFx.Json.JsonReader.Deserialize<Entity.UnifiedChanged>(res.recvString);
                {
                    this._clientLogic.UpdateUnifiedChanged(unifiedChanged);
                    ClCvEventMgr.SendResExitMissionEvent(new ClCvEventMgr.ResExitMissionEventArgs(this._inGameScene._missionDataCl._id));
                }


        });
        
            ExitMission();
        } else{
            //途中で抜けた場合は天井等々の処理がされないようにキャンセルコマンドをサーバーに送る
			ClientActionRecorder.Clear();
		
            // Cancelling sends no body, and the exit response carries no mission id.
            ClientResource.Post(
                ClientResource.GetUri("/players/{0}/missionRoom/cancel", new object[] { this._clientLogic._accountClData._playerId })
                , null
                , (Response res) => {

                ClCvEventMgr.SendResExitMissionEvent(null);
            });
        
            ExitMission();
        }

        SaveMgr.ClearMissionSaveData();
    }

    /// <summary>
    /// Battle rewards are added to the mission's acquired items.
    /// </summary>
    void HandleApplyBattleRewardDataEvent(EventArgs eventArgs) {
        var args = eventArgs as ClEventMgr.ApplyBattleRewardDataEventArgs;

        this._missionAcquiredItemData.ApplyBattleRewardData(args._battleRewardData);
    }

    void HandleBattleLoseEvent(EventArgs eventArgs) {
    }

    void HandleCalcMaximumModeAcquiredItemDataEvent(EventArgs eventArgs) {
    }

    void HandleReqChangeResurrectionMode(EventArgs eventArgs) {
    }

    /// <summary>
    /// Resurrection costs the same energy as entering the mission at the current level.
    /// </summary>
    void HandleReqResurrectFromEnergyEvent(EventArgs eventArgs) {
        var missionId = this._missionAcquiredItemData.GetMissionId();
        var missionDbData = MissionDbMgr.Instance.GetMissionDbData(missionId);

        var missionLv = this._inGameScene._missionLvMgr.GetMissionLv();
        var requiredEnergy = this.GetReqEnergy(missionId, missionLv);


        //リザーブ効率化の為、エナジー足りない時は、購買を促すまで処理
        if (requiredEnergy <= _clientLogic._player._curEnergy) {
            // Energy is taken on the server through a negative reward. The local energy, the coins
            // (the mission's reqCoin) and the UI update only happen in the callback.
            var param = new Entity.GiveRewardParam();
            param.tx = this._clientLogic._txNo;
            param.energy = -1 * requiredEnergy;

            ClientResource.Post(
                ClientResource.GetUri("/players/{0}/giveReward", new object[] { this._clientLogic._accountClData._playerId }),
                param,
                (Response res) => {
                    this._clientLogic._player.ConsumeEnergy(requiredEnergy);

                    this._missionAcquiredItemData.AddCoin((SecureLong)(long)missionDbData.reqCoin);

                    CvEventMgr.SendUpdateMissionUiEvent(null);
                    CvEventMgr.SendUpdateTopMenuUiEvent(null);


                    ClCvEventMgr.SendResResurrectFromEnergyEvent(new ClCvEventMgr.ResResurrectFromEnergyEventArgs(false, 0));
                });
        }
        else {
            // Without enough energy the response asks the view to offer another route, along with
            // the inventory count of item 1.
            InventoryScene inventoryScene = this._clientLogic.GetScene(SceneId.InventoryScene) as InventoryScene;
            var kaizinStoneCount = inventoryScene.GetItemCount(1L);
            ClCvEventMgr.SendResResurrectFromEnergyEvent(new ClCvEventMgr.ResResurrectFromEnergyEventArgs(true, kaizinStoneCount));
        }
    }
    /// <summary>
    /// Collects what the mission-fail UI shows: empire points, resurrection limit, current energy
    /// and mission id.
    /// </summary>
    void HandleReqGetInfoEvent_MissionFailUi(EventArgs eventArgs) {
        int empirePoint = this._clientLogic._player._empirePoint;
        int currentEnergy = this._clientLogic._player._curEnergy;

        ClCvEventMgr.ResGetInfoEvent_MissionFailUiArgs resGetInfoEvent_MissionFailUiArgs = new ClCvEventMgr.ResGetInfoEvent_MissionFailUiArgs(
            empirePoint, this._maxAvailableResurrectionCount, currentEnergy, this._missionId);
        ClCvEventMgr.SendResGetInfoEvent_MissionFailUi(resGetInfoEvent_MissionFailUiArgs);
    }

    /// <summary>
    /// Predicts the next pattern for the UI with the same maximum-mode rule as the spin result;
    /// otherwise it makes a separate draw with maximum mode off and combo 0. The current ceiling
    /// counts are sent with it.
    /// </summary>
    void HandleReqGetInfoEvent_ConquestMachUi(EventArgs eventArgs) {
        bool isBeginner = this._clientLogic._player.IsBeginner();
        bool isAutoMode = (this._inGameScene._slotMachControlType == SlotMachControlType.Auto);

        // シロウト用のスロットパターンが揺ら出るのは，高レア発動時．
        int nextSlotPatternId = -1;
        if( this._isMaximumMode
			&& this._maximumModeComboCount >= 0
            && this._maximumModeComboCount < this._maximumModeSlotPatternIdList.Count ) 
        {
            nextSlotPatternId = this._maximumModeSlotPatternIdList[ this._maximumModeComboCount ];
        }
        else {
            nextSlotPatternId = this._cmSlotPatternProbMgr.GetCmSlotPatternId( false, 0, isBeginner, isAutoMode);
        }



        ClCvEventMgr.SendResGetInfoEvent_ConquestMachUi(new ClCvEventMgr.ResGetInfoEvent_ConquestMachUiArgs(nextSlotPatternId, this._slotMachCelingSystem.GetCmCeilingCountList(), this._missionId));
    }

    /// <summary>
    /// Sends a friend request; when the server reports error 0, another stranger is searched for.
    /// </summary>
    public void HandleReqRequestFriendToOtherPlayerEvent(EventArgs eventArgs) {
        var args = eventArgs as ClCvEventMgr.ReqRequestFriendToOtherPlayerEventArgs;

        var param = new Entity.SendBefriendMsgParam();
        param.recipientId = args._playerId;

        ClientResource.Post(
            ClientResource.GetUri("/players/{0}/msgs/sendBefriendMsg", new object[] { this._clientLogic._accountClData._playerId }),
            param,
            (Response res) => {
                var sendBefriendMsgResults = JsonFx.Json.JsonReader.Deserialize<Entity.SendBefriendMsgResult>(res.recvString);
                ClCvEventMgr.SendResRequestFriendToOtherPlayerEvent(new ClCvEventMgr.ResRequestFriendToOtherPlayerEventArgs(sendBefriendMsgResults.error));

                if (sendBefriendMsgResults.error == 0) {
                    SendFindOtherPlayerEvent();
                }
            });
    }

    /// <summary>
    /// Ignoring a player only triggers a search for a new stranger.
    /// </summary>
    void HandleIgnoreOtherPlayerEvent(EventArgs eventArgs) {
        SendFindOtherPlayerEvent();
    }

    /// <summary>
    /// The spin cost is the mission's coins per spin at the current level.
    /// </summary>
    void HandleReqCmStartSpinEvent(EventArgs eventArgs) {
        var missionDbData = MissionDbMgr.Instance.GetMissionDbData(this._missionId);
        SecureLong coinPerSpin = (SecureLong)(long)missionDbData.GetCoinPerSpin(this._inGameScene._missionLvMgr.GetMissionLv());
        
		// 最大化中とランダムイベント後はコインを消費しない．
		if( !this._isMaximumMode && this._prevMissionEventType != MissionEventType.ReplayEvent ){
			// Charged only outside maximum mode and not after a ReplayEvent; a free spin sends no
			// response at all.
			this._missionAcquiredItemData.ConsumeCoin(coinPerSpin);
			var curCoin = (long)this._missionAcquiredItemData.GetCoin();
			ClCvEventMgr.SendResCmStartSpinEventArgs(new ClCvEventMgr.ResCmStartSpinEventArgs(true, curCoin));
		}
    }

    /// <summary>
    /// Forwards the active mission normal items to the view.
    /// </summary>
    void HandleReqActivityMissionNormalItemsEvent(EventArgs eventArgs) {
        var normalItemIdList = this._clientLogic._normalItemMgr.GetActivityMissionNormalItems();

        ClCvEventMgr.SendResActivityMissionNormalItemsEvent(new ClCvEventMgr.ResActivityMissionNormalItemsEventArgs(normalItemIdList));
    }

    /// <summary>
    /// Requests one stranger and passes the first one returned, or null, to the in-game scene
    /// fetched from the client logic.
    /// </summary>
    void SendFindOtherPlayerEvent() {
        Entity.QuantityParam param = new Entity.QuantityParam();
        param.count = 1;

        ClientResource.Post(
            ClientResource.GetUri("/players/{0}/findStrangers", new object[] { this._clientLogic._accountClData._playerId }),
            param,
            (Response res) => {
                var strangers = JsonFx.Json.JsonReader.Deserialize<Entity.FriendInfo[]>(res.recvString);

                Entity.FriendInfo friendInfo = null;
                if (strangers != null && strangers.Length > 0) {
                    friendInfo = strangers[0];
                }

                InGameScene inGameScene = this._clientLogic.GetScene(SceneId.InGameScene) as InGameScene;
                inGameScene.UpdateFriendInfo(friendInfo);
            });
    }

}
