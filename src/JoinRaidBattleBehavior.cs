/*
 * Handles a raid battle joined through an existing raid room, either from a mission or from the
 * raid board. Entering is a chain of three steps that share state through fields.
 * HandleReqEnterRaidRoomEvent stores the room and push flag and posts the enter request.
 * HandleEnterRaidRoomSvEvent stores the reply and, when it carries no error, fetches the room
 * status. HandleGetRaidRoomStatus then starts the scene's battle and begins action recording. The
 * scene later calls SendResEnterRaidBattle, which reads those same fields. Retreat and battle end
 * both go through one checkout request that reports damage, turns, coin, outcome and the recorded
 * actions.
 */
using System.Collections.Generic;
using UnityEngine;
using JsonFx.Json;

// 参加ボタンでレイド戦闘処理
public class JoinRaidBattleBehavior : RaidBattleBehavior
{
    //-------------
    //--
    // 構築/破棄
    //--
    //-------------
    //============================================================
    public JoinRaidBattleBehavior( RaidBattleScene raidBattleScene )
    : base( raidBattleScene )
    {
    }
    //-------------
    //--変数宣言
    //-------------
    private RaidRoomSimpleCvData _enteringRaidRoomCvData;
    /// <summary>
    /// The enter reply is kept between steps: its uc block supplies spent battle energy, and its
    /// helpers are passed to the battle.
    /// </summary>
    private Entity.EnterRaidRoomResult _enteringRaidRoomResult;
    /// <summary>
    /// Room status from the get request; it seeds the boss and the room detail data sent to the
    /// view.
    /// </summary>
    private Entity.RaidRoomStatus _enteringRaidRoomStatus;
    /// <summary>
    /// Push flag taken from the enter request and carried into the battle.
    /// </summary>
    bool _receivedRaidPush;



    //--------------------------
    //--
    // ハンドラ
    //--
    //--------------------------
    //============================================================
    public override void UpdateHandler()
    {
        // Rebinds the shared retreat event to this behaviour's checkout-based retreat, replacing
        // the encounter handler if it was bound.
        ClCvEventMgr.HandleReqRetreatRaidBattleEvent = HandleReqRetreatRaidBattleEvent;
    }



    //--------------------------
    //--
    // Send
    //--
    //--------------------------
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
        // Built from the status stored by HandleGetRaidRoomStatus, so this must run after that
        // step.
        RaidRoomDetailCvData raidRoomDetailCvData = new RaidRoomDetailCvData( _enteringRaidRoomStatus );

        // バトルUIデータ作成
        RaidBattleUiData battleUiData = null;
        // The UI data type depends on where the player came from. The battle db id comes from the
        // stored room data, not the raidBattleDbId parameter. If the previous scene is neither a
        // mission nor the raid scene, null UI data is sent.
        if ( _raidBattleScene._prevSceneId == SceneId.MissionScene )
        {
            int mId = _raidBattleScene._inGameScene._missionDataCl._id;
            int lv  = _raidBattleScene._inGameScene._missionLvMgr.GetMissionLv();
            battleUiData
                = new RaidBattleUiDataFromMission(
                      userDeckData, opponentDeckData, buffActionCvDataList
                    , _enteringRaidRoomCvData._railBattleDbId, mId, lv, allOutAttackValue, receivedRaidPush
                    , MissionRaidEnterType.Join
                );
        }
        else if ( _raidBattleScene._prevSceneId == SceneId.RaidScene )
        {
            battleUiData
                = new RaidBattleUiDataFromRaid(
                      userDeckData, opponentDeckData, buffActionCvDataList
                    , _enteringRaidRoomCvData._railBattleDbId, _enteringRaidRoomCvData, raidRoomDetailCvData, allOutAttackValue, receivedRaidPush
                );
        }

        // Success is reported through the same enter-room event used for failures, with NoError
        // and no error type.
        ClCvEventMgr.SendResEnterRaidRoomEvent( new ClCvEventMgr.ResEnterRaidRoomEventArgs( ClientErrorCode.NoError, EnterRaidRoomResultErrorType.None, battleUiData, _enteringRaidRoomCvData, raidRoomDetailCvData ) );

        _raidBattleScene._clientLogic.SendUpdateTopMenuDataCvEvent();
    }




    //============================================================
    public delegate void HandlerCheckoutRaidClSvEvent( Entity.RaidCheckoutResult result );
    //============================================================
    private void SendCheckoutRaidClSvEvent( bool isBattleEnd, BattleResultType battleResult, bool isRetreat, HandlerCheckoutRaidClSvEvent eventHandler = null )
    {
        //----■=> 与ダメージを計算
        RaidEnemyDeck   raidEnemyDeck   = _raidBattleScene._opponentKaizinCardDeck as RaidEnemyDeck;
        // Damage is the boss's starting HP minus its current HP, clamped at zero as in
        // GetRaidEnemyReceivedDamage. Example: 5000 at start and 3200 now gives 1800.
        int             damage          = Mathf.Max( 0, _raidBattleScene._raidEnemyInitHp - ( int )raidEnemyDeck._curGuts );    // 初期HP-現HPがレイドダメージ

        //----■=> Send( /players/{playerId} )
        Entity.RaidCheckoutParam param  = new Entity.RaidCheckoutParam();
        param.dmg                       = damage;
        param.turnCnt                   = _raidBattleScene._turnCount;
        param.kaizinCardCnts            = null;
        param.partsCardCnts             = null;
        // A retreat reports no coin; otherwise the coin gathered in the reward data is sent.
        if ( isRetreat )
        {
            param.coinCnt               = 0;
        }
        else
        {
            param.coinCnt               = _raidBattleScene._battleRewardData._coin;
        }
        // Pattern id is always 0 and byBattleEnd always true here, for a retreat as well as for a
        // finished battle.
        param.patternId                 = 0;                                                                    // バトル終了時のスロットパターンID
        param.byBattleEnd               = true;                                                                 // バトル終了時にチェックアウトしたらtrue
        // Outcome code: Win sends 1, Lose sends 2, and any other result sends 3. A retreat passes
        // Lose, so it sends 2.
        int winType                     = 0;
        if ( battleResult == BattleResultType.Win )
        {
            winType                                                 = 1;
        }
        else if ( battleResult == BattleResultType.Lose )
        {
            winType                                                 = 2;
        }
        else
        {
            winType                                                 = 3;
        }
        param.winType = winType;
        // The recorder is cleared right after its data is read; recording was started by
        // PrepareRecord when the battle began.
        param.actionData = ClientActionRecorder.GetClientActionData();
        ClientActionRecorder.Clear();

        // Room id comes from the data stored on entry, so checkout needs a prior successful enter.
        long raidRoomId     = _enteringRaidRoomCvData._raidRoomId;                  // 参加中レイドルームID
        long playerId       = _raidBattleScene._clientLogic._accountClData._playerId;

        //--コールバック
        OnRecvCallback onRecv = ( Response res ) =>
        {
            Entity.RaidCheckoutResult   recvData    = JsonReader.Deserialize<Entity.RaidCheckoutResult>( res.recvString );
            // The raid count is updated on every reply. The handler runs only when isBattleEnd is
            // true, and both callers here pass true with a handler.
            _raidBattleScene._clientLogic._raidCount = recvData.raidCnt;

            // バトル終了したら報酬更新用のイベント呼び出し
            if ( isBattleEnd )
            {
                eventHandler.Invoke( recvData );
            }
        };

        ClientResource.Post( ClientResource.GetUri( "/players/{0}/raidRooms/{1}/checkout", playerId, raidRoomId ), param, onRecv );
    }




    //--------------------------
    //--
    // Handle
    //--
    //--------------------------
    //============================================================
    public void HandleReqEnterRaidRoomEvent( System.EventArgs eventArgs )
    {
        ClCvEventMgr.ReqEnterRaidRoomEventArgs args = eventArgs as ClCvEventMgr.ReqEnterRaidRoomEventArgs;

        // These fields are read by the later reply handlers, by SendResEnterRaidBattle and by
        // checkout, so they must be set before the post.
        _enteringRaidRoomCvData         = args._raidRoomSimpleCvData;
        _receivedRaidPush               = args._receivedRaidPush;

        // サーバ側: 部屋入室
        Entity.EnterRaidRoomParam param = new Entity.EnterRaidRoomParam();
        param.helperCnt                 = 2;                                                                        // ヘルパー要求数

        long playerId                   = _raidBattleScene._clientLogic._accountClData._playerId;
        long roomId                     = _enteringRaidRoomCvData._raidRoomId;                                      // 入室対象部屋ID

        ClientResource.Post( ClientResource.GetUri( "/players/{0}/raidRooms/{1}/enter3", playerId, roomId ), param, HandleEnterRaidRoomSvEvent );
    }



    //============================================================
    private void HandleEnterRaidRoomSvEvent( Response res )
    {
        //---サーバ情報受け取り
        _enteringRaidRoomResult = JsonReader.Deserialize<Entity.EnterRaidRoomResult>( res.recvString );
        // The unified changes are applied before the error check, so they take effect even when
        // entry fails.
        _raidBattleScene._clientLogic.UpdateUnifiedChanged( _enteringRaidRoomResult.uc );

        //---エラー種別を判定し、エラー時は結果を送信
        EnterRaidRoomResultErrorType erType = ClientCommonFunc.GetEnterRaidRoomResultErrorType( _enteringRaidRoomResult.error );
        // Only a reply with no error continues to the room status request. Any other error type
        // ends the chain and is sent to the view with null data.
        if ( erType == EnterRaidRoomResultErrorType.None )
        {
            ClientResource.Post( ClientResource.GetUri( "/raidRooms/{0}/get", _enteringRaidRoomResult.raidRoomId ), HandleGetRaidRoomStatus );
        }
        else
        {
            ClCvEventMgr.SendResEnterRaidRoomEvent( new ClCvEventMgr.ResEnterRaidRoomEventArgs( ClientErrorCode.NoError, erType, null, null, null ) );
        }
    }



    //============================================================
    private void HandleGetRaidRoomStatus( Response res )
    {
        // レスポンス
        _enteringRaidRoomStatus = JsonReader.Deserialize<Entity.RaidRoomStatus>( res.recvString );

        // Spent battle energy is derived from the enter reply's uc block stored earlier, not from
        // this status reply.
        int spentBe = _raidBattleScene.CalcSpentBattleEnergy( _enteringRaidRoomResult.uc );

        // The boss starts at the room's current HP, which also becomes the baseline for damage, so
        // checkout damage is measured from the HP at entry rather than from max HP. Example: max
        // 10000 and current 6000 gives a baseline of 6000.
        _raidBattleScene.EnterRaidBattle( _enteringRaidRoomStatus.enemyId, _enteringRaidRoomStatus.lv, _enteringRaidRoomStatus.currGuts, _enteringRaidRoomStatus.maxGuts, _enteringRaidRoomStatus.atk, _enteringRaidRoomCvData._railBattleDbId, _receivedRaidPush, spentBe, _enteringRaidRoomResult.helpers );
        // Recording starts after the battle is set up; checkout reads and clears what it collects.
        ClientActionRecorder.PrepareRecord();
    }



    //============================================================
    private void HandleReqRetreatRaidBattleEvent( System.EventArgs eventArgs )
    {
        // A retreat checks out as a loss with no coin and always reports 0 coin lost to the view.
        SendCheckoutRaidClSvEvent( true, BattleResultType.Lose, true, ( Entity.RaidCheckoutResult result ) =>
        {
            ClCvEventMgr.SendResRetreatRaidBattleEvent( new ClCvEventMgr.ResRetreatRaidBattleEventArgs( 0L ) );
        } );
    }



    //============================================================
    public override void HandleReqBattleResultEvent( System.EventArgs eventArgs )
    {
        ClCvEventMgr.ReqBattleResultEventArgs args = eventArgs as ClCvEventMgr.ReqBattleResultEventArgs;
        BattleResultData battleResultData = null;
        // An invalid result skips checkout and reports null result data.
        if ( _raidBattleScene._battleResult != BattleResultType.InvalidResultType )
        {
            //---残りHP等を通知
            SendCheckoutRaidClSvEvent( true, _raidBattleScene._battleResult, false, ( Entity.RaidCheckoutResult result ) =>
            {
                // On this path the unified changes come inside the checkout reply's rewards field
                // and are applied only when present.
                Entity.UnifiedChanged recvData = result.rewards;

                //--受信データを反映
                long addCoin            = 0;
                int  addPlayerExp       = 0;
                int  additionalRankPoint = 0;
                if ( recvData != null )
                {
                    _raidBattleScene._clientLogic.UpdateUnifiedChanged( recvData );

                    //-----カイジンカード
                    if ( recvData.createdItems != null
                         && recvData.createdItems.kaizinCards != null )
                    {
                        // Only kaizin cards are read from created items here; parts cards are
                        // credited only from the gifts below.
                        foreach ( var kaizinCard in recvData.createdItems.kaizinCards )
                        {
                            RaidBattleRewardData raidBattleRewardData = _raidBattleScene._battleRewardData as RaidBattleRewardData;
                            raidBattleRewardData.AddAcquiredKaizinCardId( kaizinCard.itemId );
                        }
                    }

                    //--- カードギフト
                    if ( recvData.createdGifts != null )
                    {
                        // Gift rewards of type 2 are sorted by item category into kaizin or parts
                        // cards; those whose reason is 48 are skipped.
                        foreach ( Entity.GiftBox giftBox in recvData.createdGifts )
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
                    if ( ( recvData.normalItemStacks != null ) && ( recvData.normalItemStacks.Count > 0 ) )
                    {
                        foreach ( Entity.ItemStackChanged normalItemStack in recvData.normalItemStacks )
                        {
                            RaidBattleRewardData raidBattleRewardData = _raidBattleScene._battleRewardData as RaidBattleRewardData;
                            // Adds the stack once per unit of its delta: a delta of 3 adds it
                            // three times, and a delta of 0 or less adds nothing.
                            for ( int i = 0; i < normalItemStack.delta; ++i )
                            {
                                raidBattleRewardData.AddAcquiredNormalItemId( normalItemStack );
                            }
                        }
                    }

                    // Gains default to zero and take the reply's deltas only when each block is
                    // present.
                    if( recvData.money != null )
                        addCoin = recvData.money.delta;

                    if ( recvData.exp != null )
                    {
                        addPlayerExp = recvData.exp.delta;
                    }

                    if( recvData.rankPnt != null )
                        additionalRankPoint = recvData.rankPnt.delta;
                    
                }

                //--コレクションイベントポイント更新
                if ( ClCvCommonInterface.Instance._clCtrl.IsExistEvent( 1 ) )
                {
                    // The collection point is set only while the event checked above exists.
                    if ( recvData != null && recvData.itemCollectionPnt != null )
                    {
                        _raidBattleScene._battleRewardData.SetCollectionEventPoint( recvData.itemCollectionPnt.delta );
                    }
                }

                // Unlike the encounter path, rewards here are credited for any valid result, not
                // only a win, and no ApplyBattleRewardDataEvent is sent.
                battleResultData = new RaidBattleResultData( _raidBattleScene._prevSceneId, _raidBattleScene._missionRaidEnterType, _raidBattleScene._battleResult, _raidBattleScene._maxDamage, _raidBattleScene._battleRewardData, addCoin, addPlayerExp, additionalRankPoint, result.stepReward, result.rankPnt, result.nextStepRankPnt, result.nextStepRewards );
                args._handleResBattleResultEvent( new ClCvEventMgr.ResBattleResultEventArgs( _raidBattleScene._battleResult, battleResultData ) );
            } );
        }
        else
        {
            args._handleResBattleResultEvent( new ClCvEventMgr.ResBattleResultEventArgs( _raidBattleScene._battleResult, battleResultData ) );
        }
    }
}
