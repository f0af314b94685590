/*
 * Drives a battle against a single raid boss, entered either by meeting the boss in a mission or
 * by joining a raid room. Each entry handler records the previous scene and entry type, calls
 * UpdateHandler to pick the encounter or join behaviour, and hands the request to it. The
 * behaviour's server reply calls EnterRaidBattle, which builds both decks and, once the battle
 * starts, lets the chosen behaviour send the enter result. Battle results are forwarded to the
 * same behaviour. Exiting applies pending mission rewards and resets the entry state for the next
 * battle.
 */
using System.Collections.Generic;
using UnityEngine;
using JsonFx.Json;

// /////////////////////////////////////////////////////////////
// レイドボスとのバトルシーン
// /////////////////////////////////////////////////////////////
public class RaidBattleScene : BattleScene
{
    //-------------
    //--
    // 構築/破棄
    //--
    //-------------
    //============================================================
    public RaidBattleScene( ClientLogic clientLogic, InGameScene inGameScene )
    : base( clientLogic, SceneId.RaidBattleScene )
    {
        _inGameScene        = inGameScene;
        // Created as a RaidBattleRewardData, which the behaviours cast back to that type when
        // crediting cards and items.
        _battleRewardData   = new RaidBattleRewardData();

        _prevSceneId            = SceneId.InvalidId;                        // 直前のシーンID
        _missionRaidEnterType   = MissionRaidEnterType.InvalidType;
        // Both behaviours are built once and reused; _behavior only points at one of them.
        _encounterRaidBattleBehavior = new EncounterRaidBattleBehavior( this );
        _joinRaidBattleBehavior      = new JoinRaidBattleBehavior( this );
    }
    //-------------
    //--変数宣言
    //-------------
    public int                  _raidEnemyInitHp;
    public SceneId              _prevSceneId;
    public MissionRaidEnterType _missionRaidEnterType;
    public bool _sentPush;
    /// <summary>
    /// Set by UpdateHandler and used by EnterRaidBattle's callback and by
    /// HandleReqBattleResultEvent, so an entry handler must call UpdateHandler first.
    /// </summary>
    private RaidBattleBehavior _behavior;
    private EncounterRaidBattleBehavior _encounterRaidBattleBehavior;
    private JoinRaidBattleBehavior _joinRaidBattleBehavior;

    public InGameScene _inGameScene { get; private set; }           // InGameへの参照



    //--------------------
    // シーンの初期化・解放
    //--------------------
    //============================================================
    public override void Init()
    {
        base.Init();
    }
    //============================================================
    public override void InitHandler()
    {
        base.InitHandler();
        // The retreat handler is not bound here; the chosen behaviour binds it in UpdateHandler.
        ClCvEventMgr.HandleReqEnterRaidBattleEvent     = HandleReqEnterRaidBattleEvent;
        ClCvEventMgr.HandleReqExitRaidBattleEvent      = HandleReqExitRaidBattleEvent;      // バトル終了後の次シーン遷移処理
        ClCvEventMgr.HandleReqEnterRaidRoomEvent       = HandleReqEnterRaidRoomEvent;       // レイド部屋参加処理
    }
    //============================================================
    public void UpdateHandler()
    {
        // An encounter not coming from the raid scene uses the encounter behaviour. A join, or
        // anything coming from the raid scene, uses the join behaviour. With neither, _behavior
        // keeps its previous value.
        if ( _missionRaidEnterType == MissionRaidEnterType.Encounter && _prevSceneId != SceneId.RaidScene )
        {
            _behavior = _encounterRaidBattleBehavior;
        }
        else if ( _missionRaidEnterType == MissionRaidEnterType.Join || _prevSceneId == SceneId.RaidScene )
        {
            _behavior = _joinRaidBattleBehavior;
        }

        if ( _behavior != null )
        {
            _behavior.UpdateHandler();
        }
    }



    //============================================================
    //--レイドバトルへの遷移を開始
    public void EnterRaidBattle( int enemyId, float enemyLv, int enemyCurHp, int enemyMaxHp, long enemyAtk, int raidBattleDbId, bool receivedRaidPush, int spentBe, List<Entity.BattlePlayer> helpers )
    {
        //--------■=> バトルデータ作成
        //---■自分
        // 保持しているカイジンカードから、「装備中」の物を集める
        List<BattleKaizinCardData> userKaizinCardDataList = new List<BattleKaizinCardData>();
        List<KaizinCardData> userKaizinCardDataSendList   = new List<KaizinCardData>();     // サーバ送信用

        //各カイジンカードの情報を追加
        _clientLogic._kaizinCardMgr.GetEquipKaizinCardList( userKaizinCardDataSendList );
        // Only equipped cards take part; each gets the limited-period attack multiplier for its
        // card group.
        foreach ( KaizinCardData equipKaizinCardData in userKaizinCardDataSendList )
        {
            //カイジンカードDB取得
            KaizinCardDbData kaizinCardDbData = KaizinCardDbMgr.Instance.GetKaizinCardDbData( equipKaizinCardData._id );

            //バトルに参加するカイジンカードの攻撃力上昇値を取得
            int limitedPeriodAtkMul = _clientLogic._liveEventMgr.GetLimitedPeriodAtkMul( kaizinCardDbData.groupId );

            //バトル用のカードデータを作成
            BattleKaizinCardData battleKaizinCardData = new BattleKaizinCardData( equipKaizinCardData, limitedPeriodAtkMul );
            userKaizinCardDataList.Add( battleKaizinCardData );
        }

        //---■レイドボス
        BattleKaizinCardData raidBossKaizinCardData = new BattleKaizinCardData( ActorType.Opponent, OpponentType.Enemy, ClientCommonFunc.GetUniqueEnemyNo(), enemyId, 0, 0, enemyLv, null, 0, 0, SupporterType.None, 0, 1 );
        // The boss's attack power is overwritten with the server's value, truncated to int.
        raidBossKaizinCardData._attackPower         = ( int )enemyAtk;

        List<BattleKaizinCardData> raidBossKaizinCardDataList = new List<BattleKaizinCardData>();
        raidBossKaizinCardDataList.Add( raidBossKaizinCardData );

        //---■バトルデータ
        int userLeaderCardCost = _clientLogic._kaizinCardMgr.GetTotalLeaderDeckCost();
        _battleData = new RaidBattleData( BattleType.RaidBattle, userKaizinCardDataList, OpponentType.Enemy, raidBossKaizinCardDataList, userLeaderCardCost );

        // ユーザー側
        List<ActionCvData> buffActionCvDataList = new List<ActionCvData>();
        // Encounters from a mission use a battler deck; joins, from a mission or from the raid
        // board, use a raider deck.
        if ( _prevSceneId == SceneId.MissionScene
            && _missionRaidEnterType == MissionRaidEnterType.Encounter )
        {
            _userKaizinCardDeck = new BattlerKaizinCardDeck( this );
        }
        else if ( ( _prevSceneId == SceneId.MissionScene && _missionRaidEnterType == MissionRaidEnterType.Join )       // ミッション開始から部屋に参加する場合
                  || _prevSceneId == SceneId.RaidScene )                                        // レイド掲示板から部屋に参加する場合
        {
            _userKaizinCardDeck = new RaiderKaizinCardDeck( this );
        }
        _userKaizinCardDeck.Init( userKaizinCardDataList, ref buffActionCvDataList, -1, -1, -1 );

        // 敵(レイドボスは1体のみ)
        _opponentKaizinCardDeck = new RaidEnemyDeck( this );
        // The boss deck starts at the current HP out of the max, so the boss may start below full;
        // for example, 6000 of 10000.
        _opponentKaizinCardDeck.Init( raidBossKaizinCardDataList, ref buffActionCvDataList, enemyCurHp, 0, enemyMaxHp );

        //現在HP,与ダメージ計算用に最初のHPを保持しておく
        _raidEnemyInitHp = enemyCurHp;

        // Deck data is captured now, before the battle starts. It is handed to the behaviour in
        // the callback together with the all-out attack value read when the callback runs.
        BattleKaizinCardDeckData userDeckData     = _userKaizinCardDeck.GetBattleKaizinCardDeckData();
        BattleKaizinCardDeckData opponentDeckData = _opponentKaizinCardDeck.GetBattleKaizinCardDeckData();
        // バトル開始処理の後、デッキデータを添えて結果を送信
        HandleEnterBattle( helpers, () =>
        {
            // Relies on _behavior having been chosen by UpdateHandler before the server reply led
            // here.
            _behavior.SendResEnterRaidBattle( userDeckData, opponentDeckData, buffActionCvDataList, raidBattleDbId, _allOutAttackValue, receivedRaidPush );
        } );
    }





    //============================================================
    /*** レイドボスに与えたダメージを取得する */
    public SecureTypeForUnity.SecureInt GetRaidEnemyReceivedDamage()
    {
        //---■=> レイドボスに与えたダメージを計算
        RaidEnemyDeck raidEnemyDeck = _opponentKaizinCardDeck as RaidEnemyDeck;
        // Damage is HP at entry minus current HP. Example: entry 6000 and current 4500 give 1500,
        // and a current HP above the entry value gives 0 after the clamp below.
        SecureTypeForUnity.SecureInt receivedDamage = ( SecureTypeForUnity.SecureInt )( _raidEnemyInitHp - ( int )raidEnemyDeck._curGuts );

        // ダメージが出ていない時は0にしておく
        if ( ( int )receivedDamage < 0 )
        {
            receivedDamage = ( SecureTypeForUnity.SecureInt )0;
        }

        return receivedDamage;
    }
    //============================================================
    public int GetRaidEnemyCurHp()
    {
        RaidEnemyDeck raidEnemyDeck     = _opponentKaizinCardDeck as RaidEnemyDeck;
        // Like the damage getter, this assumes the opponent deck is a RaidEnemyDeck, as
        // EnterRaidBattle creates it.
        return ( int )raidEnemyDeck._curGuts;
    }



    //============================================================
    /*** 直前のシーンIDの取得 */
    public SceneId GetPrevSceneId()
    {
        return _prevSceneId;
    }




    //--------------------------
    // 状態＆情報の取得系
    //--------------------------
    //==========================================================
    //--■スロットパターンIDを取得する抽象メソッドの拡張
    protected override int GetRandomSlotPatternId()
    {
        // Auto slot play is honoured only for encounters, reading the mission scene's control
        // type; joined battles always pick a non-auto pattern.
        bool isAuto = false;
        if( _missionRaidEnterType == MissionRaidEnterType.Encounter )
        {
            isAuto = _inGameScene._slotMachControlType == SlotMachControlType.Auto;
        }
        return TacticsMachSlotPatternDbMgr.Instance.GetRandomSlotPatternId( _slotPatternProbId, isAuto );       // やむを得ず、同一シーン内に依存....
    }




    //--------------------------
    //--
    // ハンドラ
    //--
    //--------------------------
    //============================================================
    private void HandleReqEnterRaidBattleEvent( System.EventArgs eventArgs )
    {
        // Meeting a boss in a mission is always recorded as a mission encounter before the
        // behaviour is chosen.
        _prevSceneId                    = SceneId.MissionScene;
        _missionRaidEnterType           = MissionRaidEnterType.Encounter;
        UpdateHandler();
        _encounterRaidBattleBehavior.HandleReqEnterRaidBattleEvent( eventArgs );
    }



    //============================================================
    private void HandleReqExitRaidBattleEvent( System.EventArgs eventArgs )
    {
        ClCvEventMgr.ReqExitRaidBattleEventArgs args    = eventArgs as ClCvEventMgr.ReqExitRaidBattleEventArgs;

        // ミッション画面の報酬を反映させておく
        if ( _prevSceneId == SceneId.MissionScene )
        {
            // Pending mission rewards are applied and then reset so they are not applied a second
            // time.
            _inGameScene.ApplyMissionRewardData( _inGameScene._missionRewardData );
            _inGameScene._missionRewardData.Reset();
        }

        ClCvEventMgr.SendResExitRaidBattleEvent( new ClCvEventMgr.ResExitRaidBattleEventArgs( args._battleType, args._battleResultData._resultType, args._battleResultData._battleRewardData._coin, _sentPush ) );

        // State is reset after the exit event is sent, so the next entry starts with no previous
        // scene, no entry type and no pending push flag.
        _prevSceneId = SceneId.InvalidId;
        _missionRaidEnterType = MissionRaidEnterType.InvalidType;
        _sentPush = false;
    }



    //============================================================
    private void HandleReqEnterRaidRoomEvent( System.EventArgs eventArgs )
    {
        //---■＝＞バトルエネルギー足りてるか
        if ( _clientLogic._player._curBattleEnergy <= 0 )
        {
            // Entry is refused without touching scene state when battle energy is zero or less;
            // the view gets NotEnoughBattleEnergy with no error type or data.
            ClCvEventMgr.SendResEnterRaidRoomEvent( new ClCvEventMgr.ResEnterRaidRoomEventArgs( ClientErrorCode.NotEnoughBattleEnergy, EnterRaidRoomResultErrorType.None, null, null, null ) );
            return;
        }

        ClCvEventMgr.ReqEnterRaidRoomEventArgs args = eventArgs as ClCvEventMgr.ReqEnterRaidRoomEventArgs;

        // Unlike the encounter path, the previous scene and entry type come from the request, so a
        // join can start from the mission or the raid scene.
        _prevSceneId                    = args._sceneId;
        _missionRaidEnterType           = args._missionRaidEnterType;

        UpdateHandler();
        _joinRaidBattleBehavior.HandleReqEnterRaidRoomEvent( eventArgs );
    }



    //============================================================
    protected override void HandleReqBattleResultEvent( System.EventArgs eventArgs )
    {
        // Forwards to whichever behaviour UpdateHandler last chose.
        _behavior.HandleReqBattleResultEvent( eventArgs );
    }
}
