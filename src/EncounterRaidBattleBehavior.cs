/*
 * Handles the server side of a raid boss met during a mission: entering starts a rail battle, and
 * retreating or finishing ends it. Each reply is applied to client state and passed on as view
 * events. The scene calls HandleReqEnterRaidBattleEvent, whose reply triggers the scene's
 * EnterRaidBattle, which later calls back into SendResEnterRaidBattle. UpdateHandler binds the
 * retreat handler in place of any earlier binding. Both ending paths post to the same end endpoint
 * and read damage and HP from the scene, but only the result path fills the reward data with
 * cards, items and coin.
 */
using System.Collections.Generic;
using UnityEngine;
using JsonFx.Json;

// 遭遇したレイドボスとの戦闘処理
public class EncounterRaidBattleBehavior : RaidBattleBehavior
{
    //-------------
    //--
    // 構築/破棄
    //--
    //-------------
    //============================================================
    public EncounterRaidBattleBehavior( RaidBattleScene raidBattleScene )
    : base( raidBattleScene )
    {
    }



    //--------------------------
    //--
    // ハンドラ
    //--
    //--------------------------
    //============================================================
    public override void UpdateHandler()
    {
        // Assigning rather than adding means only the most recently selected behaviour receives
        // retreat requests.
        ClCvEventMgr.HandleReqRetreatRaidBattleEvent = HandleReqRetreatRaidBattleEvent;
    }



    //--------------------------
    //--
    // Send
    //--
    //--------------------------
    //============================================================
    private long DecRewardCoin()
    {
        // The coin change for a retreat is chosen from the mission's penalty value. A positive
        // penalty is lost as is, -1 means no change, and any other value loses the mission's
        // result coin instead. Example: penalty 300 gives -300, penalty -1 gives 0, and penalty 0
        // with 1200 result coin gives -1200.
        long coin = 0;
        if (0 < _raidBattleScene._inGameScene._missionRewardData._cmPaneltyCoin)
        {
            coin = -_raidBattleScene._inGameScene._missionRewardData._cmPaneltyCoin;
        }
        else if (-1 != _raidBattleScene._inGameScene._missionRewardData._cmPaneltyCoin)
        {
            coin = -_raidBattleScene._inGameScene._missionRewardData._cmResultCoin;
        }

        // 戦利品の報酬データ(Unit)にコインを追加
        _raidBattleScene._battleRewardData.AddRewardCoin( coin );

        return coin;
    }



    //============================================================
    public override void SendResEnterRaidBattle
    (
        BattleKaizinCardDeckData                userDeckData,
        BattleKaizinCardDeckData                opponentDeckData,
        List<ActionCvData>                      buffActionCvDataList,
        int                                     raidBattleDbId,
        float                                   allOutAttackValue,
        bool                                    receivedRaidPush
    )
    {
        // Mission id and level come from the in-game scene, so this path expects the battle to
        // have been entered from a mission.
        int mId = _raidBattleScene._inGameScene._missionDataCl._id;
        int lv  = _raidBattleScene._inGameScene._missionLvMgr.GetMissionLv();

        // Unlike the join path, this uses the raidBattleDbId passed in and tags the data as an
        // encounter entry.
        RaidBattleUiDataFromMission battleUiData
            = new RaidBattleUiDataFromMission(
                  userDeckData, opponentDeckData, buffActionCvDataList
                , raidBattleDbId, mId, lv, allOutAttackValue, receivedRaidPush
                , MissionRaidEnterType.Encounter
            );

        ClCvEventMgr.SendResEnterRaidBattleEvent( new ClCvEventMgr.ResEnterRaidBattleEventArgs( battleUiData ) );
    }




    //--------------------------
    //--
    // Handle
    //--
    //--------------------------
    //============================================================
    public void HandleReqEnterRaidBattleEvent( System.EventArgs eventArgs )
    {
        // Expects ReqEnterRaidBattleEventArgs; its conquest value is read here and its push flag
        // inside the reply callback.
        ClCvEventMgr.ReqEnterRaidBattleEventArgs args = eventArgs as ClCvEventMgr.ReqEnterRaidBattleEventArgs;

        Entity.BeginRailBattleParam param   = new Entity.BeginRailBattleParam();
        param.helperCnt                     = 2;
        // Requests the next conquest step, one past the current value; for example, a current
        // value of 4 sends 5.
        param.conquestValue                 = args._curConquestValue + 1;

        OnRecvCallback onRecv = ( Response res ) =>
        {
            // The reply's unified-change block is applied to client state before the scene builds
            // the battle.
            Entity.BeginRailBattleResult recvData = JsonReader.Deserialize<Entity.BeginRailBattleResult>( res.recvString );
            _raidBattleScene._clientLogic.UpdateUnifiedChanged( recvData.uc );
            // HP values are cast to int, spent battle energy is passed as 0 on this path, and the
            // server's railBattleId becomes the battle's id.
            _raidBattleScene.EnterRaidBattle( recvData.enemyId, recvData.lv, ( int )recvData.hp, ( int )recvData.maxHp, recvData.atk, recvData.railBattleId, args._receivedRaidPush, 0, recvData.helpers );
        };

        // The request is asynchronous, and the battle starts only inside onRecv when the reply
        // arrives.
        ClientResource.Post( ClientResource.GetUri( "/players/{0}/railBattle/begin", _raidBattleScene._clientLogic._accountClData._playerId ), param, onRecv );
    }



    //============================================================
    private void HandleReqRetreatRaidBattleEvent( System.EventArgs eventArgs )
    {
        // Damage is measured from the boss's HP at entry and never goes below zero; the current HP
        // is sent alongside it.
        SecureTypeForUnity.SecureInt    dmg     = _raidBattleScene.GetRaidEnemyReceivedDamage();
        int                             hp      = _raidBattleScene.GetRaidEnemyCurHp();

        Entity.EndRailBattleParam param = new Entity.EndRailBattleParam();
        param.dmg                       = ( int )dmg;
        param.hp                        = hp;
        // A retreat reports zero turns, whereas the result path sends the scene's turn count.
        param.turns                     = 0;

        OnRecvCallback onRecv = ( Response res ) =>
        {
            Entity.EndRailBattleResult  recvData    = JsonReader.Deserialize<Entity.EndRailBattleResult>( res.recvString );
            _raidBattleScene._clientLogic.UpdateUnifiedChanged( recvData.uc );
            // The server's raid count and push-sent flag overwrite the local ones; the scene
            // reports _sentPush when the battle is exited.
            _raidBattleScene._clientLogic._raidCount = recvData.raidCnt;
            _raidBattleScene._sentPush               = recvData.pushSent;

            //---- 戦利品の後処理
            _raidBattleScene._battleRewardData.Clear();
            // Clearing first leaves the reward data holding only the coin change that
            // DecRewardCoin adds. That data is then applied and the saved battle state discarded.
            long decCoin = DecRewardCoin();
            ClEventMgr.SendApplyBattleRewardDataEvent( new ClEventMgr.ApplyBattleRewardDataEventArgs( _raidBattleScene._battleRewardData ) );
            _raidBattleScene.ClearBattleSaveData();

            // A retreat reports the coin lost to the mission penalty back to the view.
            ClCvEventMgr.SendResRetreatRaidBattleEvent( new ClCvEventMgr.ResRetreatRaidBattleEventArgs( decCoin ) );
        };

        ClientResource.Post( ClientResource.GetUri( "/players/{0}/railBattle/end", _raidBattleScene._clientLogic._accountClData._playerId ), param, onRecv );
    }



    //============================================================
    public override void HandleReqBattleResultEvent( System.EventArgs eventArgs )
    {
        // The args carry the callback that receives the result; it is invoked on both the server
        // path and the invalid-result path.
        ClCvEventMgr.ReqBattleResultEventArgs args = eventArgs as ClCvEventMgr.ReqBattleResultEventArgs;
        BattleResultData battleResultData = null;
        // An invalid result skips the server entirely and reports a null result data object.
        if ( _raidBattleScene._battleResult != BattleResultType.InvalidResultType )
        {
            SecureTypeForUnity.SecureInt    dmg     = _raidBattleScene.GetRaidEnemyReceivedDamage();
            int                             hp      = _raidBattleScene.GetRaidEnemyCurHp();

            Entity.EndRailBattleParam param = new Entity.EndRailBattleParam();
            param.dmg                       = ( int )dmg;
            param.hp                        = hp;
            param.turns                     = _raidBattleScene._turnCount;

            OnRecvCallback onRecv = ( Response res ) =>
            {
                Entity.EndRailBattleResult  recvData    = JsonReader.Deserialize<Entity.EndRailBattleResult>( res.recvString );
                //--受信データを反映
                _raidBattleScene._clientLogic.UpdateUnifiedChanged( recvData.uc );
                _raidBattleScene._clientLogic._raidCount = recvData.raidCnt;
                _raidBattleScene._sentPush               = recvData.pushSent;

                // Cards, items and result coin are credited to the reward data only on a win. The
                // collection point, the deltas and the result callback below run for any valid
                // result.
                if ( _raidBattleScene._battleResult == BattleResultType.Win )
                {
                    //--戦利品の報酬を更新
                    if ( recvData.uc != null )
                    {
                        //-----カイジンカード
                        if ( recvData.uc.createdItems != null
                             && recvData.uc.createdItems.kaizinCards != null )
                        {
                            foreach ( var kaizinCard in recvData.uc.createdItems.kaizinCards )
                            {
                                // The reward data is cast to RaidBattleRewardData for each entry;
                                // the scene's constructor creates it as that type.
                                RaidBattleRewardData raidBattleRewardData = _raidBattleScene._battleRewardData as RaidBattleRewardData;
                                raidBattleRewardData.AddAcquiredKaizinCardId( kaizinCard.itemId );
                            }
                        }

                        //-----パーツカード
                        if ( recvData.uc.createdItems != null
                             && recvData.uc.createdItems.partsCards != null )
                        {
                            foreach ( var partsCard in recvData.uc.createdItems.partsCards )
                            {
                                RaidBattleRewardData raidBattleRewardData = _raidBattleScene._battleRewardData as RaidBattleRewardData;
                                raidBattleRewardData.AddAcquiredPartsCardId( partsCard.itemId );
                            }
                        }

                        //--- カードギフト
                        if ( recvData.uc.createdGifts != null )
                        {
                            // Gifts are a second source of cards. Within each gift box only
                            // rewards of type 2 are checked, the item id's category decides
                            // between kaizin and parts card, and rewards whose reason is 48 are
                            // skipped.
                            foreach ( Entity.GiftBox giftBox in recvData.uc.createdGifts )
                            {
                                foreach ( Entity.RewardQuantity reward in giftBox.rewards )
                                {
                                    if ( reward.type == 2 )
                                    {
                                        //獲得アイテムIDタイプがカードだったら
                                        int itemId = reward.id;
                                        int itemCategoryType = ClientCommonFunc.GetItemCategoryType( itemId );
                                        if ( itemCategoryType == ( int )ItemCategoryType.KaizinCard
                                            && reward.reason != 48 )
                                        {
                                            //カイジンカードの情報を更新
                                            RaidBattleRewardData raidBattleRewardData = _raidBattleScene._battleRewardData as RaidBattleRewardData;
                                            raidBattleRewardData.AddAcquiredKaizinCardId( reward.id );
                                        }

                                        if ( itemCategoryType == ( int )ItemCategoryType.PartsCard
                                            && reward.reason != 48 )
                                        {
                                            //パーツカードの情報を更新
                                            RaidBattleRewardData raidBattleRewardData = _raidBattleScene._battleRewardData as RaidBattleRewardData;
                                            raidBattleRewardData.AddAcquiredPartsCardId( reward.id );
                                        }
                                    }
                                }
                            }
                        }

                        //--取得アイテムのIDと個数を更新
                        if ( recvData.uc.normalItemStacks != null )
                        {
                            // Each changed stack is added once, whatever its delta.
                            foreach ( Entity.ItemStackChanged normalItemStack in recvData.uc.normalItemStacks )
                            {
                                RaidBattleRewardData raidBattleRewardData = _raidBattleScene._battleRewardData as RaidBattleRewardData;
                                raidBattleRewardData.AddAcquiredNormalItemId( normalItemStack );
                            }
                        } 
                    }

                    //-----戦利品のコイン更新
                    _raidBattleScene._battleRewardData.AddRewardCoin( _raidBattleScene._inGameScene._missionRewardData._cmResultCoin );
                }

                //--コレクションイベントポイント更新
                if ( ClCvCommonInterface.Instance._clCtrl.IsExistEvent( 1 ) )
                {
                    // The collection point delta is set only while the event checked above exists
                    // and the reply carries a collection point change.
                    if ( recvData.uc != null && recvData.uc.itemCollectionPnt != null )
                    {
                        _raidBattleScene._battleRewardData.SetCollectionEventPoint( recvData.uc.itemCollectionPnt.delta );
                    }
                }

                //---ApplyBattleRewardDataEvent送信
                ClEventMgr.SendApplyBattleRewardDataEvent( new ClEventMgr.ApplyBattleRewardDataEventArgs( _raidBattleScene._battleRewardData ) );

                // Coin, experience and rank point gains default to zero and take the reply's
                // deltas only where each change block is present. For example, a reply with money
                // delta 500 and no exp block gives 500 coin and 0 experience.
                long addCoin               = (long)0;
                int  addPlayerExp          = (int)0;
                int  additionalRankPoint   = (int)0;
                if ( recvData.uc != null )
                {
                    if ( recvData.uc.money != null )
                    {
                        addCoin = recvData.uc.money.delta;
                    }

                    if ( recvData.uc.exp != null )
                    {
                        addPlayerExp = recvData.uc.exp.delta;
                    }

                    if( recvData.uc.rankPnt != null )
                    {
                        additionalRankPoint = recvData.uc.rankPnt.delta;
                    }
                }

                // Combines scene state (previous scene, entry type, result, max damage, reward
                // data) with the deltas and the server's step reward and rank point fields into
                // the result shown by the view.
                battleResultData = new RaidBattleResultData( _raidBattleScene._prevSceneId, _raidBattleScene._missionRaidEnterType, _raidBattleScene._battleResult, _raidBattleScene._maxDamage, _raidBattleScene._battleRewardData, addCoin, addPlayerExp, additionalRankPoint, recvData.stepReward, recvData.rankPnt, recvData.nextStepRankPnt, recvData.nextStepRewards );
                args._handleResBattleResultEvent( new ClCvEventMgr.ResBattleResultEventArgs( _raidBattleScene._battleResult, battleResultData ) );
            };

            ClientResource.Post( ClientResource.GetUri( "/players/{0}/railBattle/end", _raidBattleScene._clientLogic._accountClData._playerId ), param, onRecv );
        }
        else
        {
            args._handleResBattleResultEvent( new ClCvEventMgr.ResBattleResultEventArgs( _raidBattleScene._battleResult, battleResultData ) );
        }
    }
}
