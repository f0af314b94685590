/*
 * Runs the boss battle screen, where the opponent display is fixed to the boss deck at init.
 * Activation adds a boss intro animation, loads the stage illustration as the background and
 * begins the preparation step. At battle end it queues the result popup followed by a command
 * popup. An exit, whether after the result or from the menu, sends an exit request whose response
 * moves to the mission select scene for the mission's stage. The boss death event stops this
 * object's audio.
 */
using UnityEngine;


public class BossBattleUiCtrl : BattleUiCtrl
{
    public PrefabSlot _TacticsMachUiPs;
    public PrefabSlot _BattlerKaizinCardDeckUiPs;	// 対戦者傀神カードのデッキのUiのプレハブ

    public BossKaizinCardDeckUiCtrl _bossKaizinCardDeckUiCtrl; // 敵の傀神カードのデッキのUi

    private BossBattleUiData _bossBattleUiData; // BossBattleUiのデータ

    private void Awake(){
        this.AwakeUi( UiId.Battle_BossBattleUi );
	}

    public override void Init(IUiInitData initData = null) {
        base.Init(initData);
        _bossKaizinCardDeckUiCtrl.Init();
    }

    protected override void InitUiCtrl() {
        _tmUiCtrl = _TacticsMachUiPs._go.GetComponent<TacticsMachUiCtrl>();
        _tmUiCtrl.Init(new TacticsMachUiInitData(this));

        _userKaizinCardDeckUiCtrl = _BattlerKaizinCardDeckUiPs._go.GetComponent<BattlerKaizinCardDeckUiCtrl>();
        _userKaizinCardDeckUiCtrl.Init(new UserKaizinCardDeckUiInitData(this));
        // The opponent display never changes after init.
        _opponentKaizinCardDeckUiCtrl = _bossKaizinCardDeckUiCtrl;
    }

    protected override void InitEventHandler() {
		base.InitEventHandler();
		CvEventMgr.HandleBossDieEvent = HandleBossDieEvent;
	}

    public override void Uninit() {
        _bossKaizinCardDeckUiCtrl.Uninit();

        base.Uninit();
    }

    public override void Activate() {
        base.Activate();
    }

    public override void ActivateAndUpdateAfterMove(IUiData uiData) {
        base.ActivateAndUpdateAfterMove(uiData);
        _bossBattleUiData = uiData as BossBattleUiData;
        _opponentKaizinCardDeckUiCtrl.ActivateAndUpdateUi(_bossBattleUiData._opponentBattleKaizinCardDeckData);

        // The intro is skipped only when debug mode and its skip option are both on.
        if (!RbDebug._setting._isDebug || !RbDebug._setting._SkipBossIntro) {
            _aniMgr.Add(new BossHeroIntroAni(_bossBattleUiData._missionId));
        }
        // Every activation goes through the preparation step.
        this.StartBattlePrepareAction();

        // 背景画像の差し替え
        int stageDbId = MissionDbMgr.GetStageDbId( _bossBattleUiData._missionId );
        StageDbData stageDbData = StageDbMgr.Instance.GetStageDbData( stageDbId );
        SpriteLoader.LoadSprite( _bgTx, stageDbData.illustPath );
    }

    public override void UpdateUi(IUiData uiData) {
        base.UpdateUi(uiData);
    }


    public override void Deactivate() {
        // Both looping effect sounds are stopped before the base deactivates.
        ClientViewConst._soundMgrCtrl.StopLoopEffectSound();
        ClientViewConst._soundMgrCtrl.StopLoopEffectSound2();

        base.Deactivate();
    }

    public override void Reset() {
        base.Reset();
    }

    protected override void StartBattle() {
        base.StartBattle();

        // The tactics machine is activated right away, with no start popup in between.
        _tmUiCtrl.HandleActivateEvent();
    }

    protected override void ActivateBattleEndUi(BattleResultData battleResultData) {
        base.ActivateBattleEndUi( battleResultData );
        this.ActivateBattleResultAni();
        this.ActivateCollectionEventPoint();
        this.ActivateBattleResultPopUpUi();

        // The command popup is queued after the result popup; its close callback is
        // CommondUi_DeactivateCb.
        var commandUiData = new CommandUiData( CommondUi_DeactivateCb, null );
        CvEventMgr.SendActivateQueuedPopUpUiEvent( new CvEventMgr.ActivateQueuedPopUpUiEventArgs( commandUiData, null ) );
    }

    protected override void ActivateBattleResultPopUpUi() {
        // Has no close callback, and the auto flag is fixed to false.
        var battleResultUiData = new BattleResultUiData(_battleResultData, null, false);

        CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(battleResultUiData, null));
    }

    protected override Entity.ContentType GetContentType() {
        BossBattleUiData data = _battleUiData as BossBattleUiData;
        Entity.ContentType contentType = ClientCommonFunc.GetContentTypeByMissionDbId( data._missionId );

        return contentType;
    }

    protected override void SendReqExitBattleEvent() {
        // Sends only the battle type and the result type.
        ClCvEventMgr.SendReqExitBossBattleEvent(new ClCvEventMgr.ReqExitBossBattleEventArgs(_battleResultData._battleType, _battleResultData._resultType), HandleResExitBossBattleEvent);
    }

    protected void HandleResExitBossBattleEvent(System.EventArgs eventArgs) {
        int stageDbId = MissionDbMgr.GetStageDbId( _bossBattleUiData._missionId );

        // Returns to the mission select scene with the stage derived from the mission id.
        CvEventMgr.MoveUiEventArgs moveUiEventArgs = new CvEventMgr.MoveUiEventArgs( UiId.MissionSelectSceneUi, new MissionSelectSceneUiData( UiId.MissionSelectUi, stageDbId ), null );
        CvEventMgr.SendMoveUiEvent( this, moveUiEventArgs );
    }

    private void HandleBossDieEvent( System.EventArgs eventArgs ) {
        gameObject.audio.Stop();
    }

    protected override void HandleClickMenuUiExitBtEvent( System.EventArgs eventArgs ) {
        // A menu exit counts as a loss: a Lose result with 0 and null for the remaining fields is
        // stored so SendReqExitBattleEvent can read it.
        _battleResultData = new BattleResultData(BattleType.BossBattle, BattleResultType.Lose, 0, null);
        SendReqExitBattleEvent();
    }

    #region TestTools
    public override void UpdateStealedCoin(long coin) {
        _opponentKaizinCardDeckUiCtrl.UpdateStealedCoin(coin);
    }

    protected override void InitForTest() {
        base.InitForTest();

        this.Init();
        this.ActivateAndUpdateAfterMove(null);
    }
    #endregion TestTools
}
