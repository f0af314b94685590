using UnityEngine;

/// <summary>
/// Battle screen for raids: the raid boss met in a mission or of a joined room, shown as a boss deck. The end
/// shows the result and what the raid gave, then leaves for the mission, or for the raid scene when the room was
/// joined from there. The menu's exit retreats.
/// </summary>
public class RaidBattleUiCtrl : BattleUiCtrl
{
    public PrefabSlot _TacticsMachUiPs;
    public PrefabSlot _BattlerKaizinCardDeckUiPs;
    public BossKaizinCardDeckUiCtrl _raidEnemyDeckUiCtrl;
    // What the raid gave: its money and exp
    public UILabel _rewardLb;

    private RaidBattleUiData _raidBattleUiData;

    private void Awake() {
        this.AwakeUi( UiId.Battle_RaidBattleUi );
    }

    public override void Init(IUiInitData initData = null) {
        base.Init(initData);
        _raidEnemyDeckUiCtrl.Init();
    }

    protected override void InitUiCtrl() {
        _tmUiCtrl = _TacticsMachUiPs._go.GetComponent<TacticsMachUiCtrl>();
        _tmUiCtrl.Init(new TacticsMachUiInitData(this));

        _userKaizinCardDeckUiCtrl = _BattlerKaizinCardDeckUiPs._go.GetComponent<BattlerKaizinCardDeckUiCtrl>();
        _userKaizinCardDeckUiCtrl.Init(new UserKaizinCardDeckUiInitData(this));
        _opponentKaizinCardDeckUiCtrl = _raidEnemyDeckUiCtrl;
    }

    public override void Uninit() {
        _raidEnemyDeckUiCtrl.Uninit();
        base.Uninit();
    }

    public override void ActivateAndUpdateAfterMove(IUiData uiData) {
        base.ActivateAndUpdateAfterMove(uiData);
        _raidBattleUiData = uiData as RaidBattleUiData;
        _rewardLb.text = string.Empty;
        _opponentKaizinCardDeckUiCtrl.ActivateAndUpdateUi(_raidBattleUiData._opponentBattleKaizinCardDeckData);
        this.StartBattlePrepareAction();
    }

    protected override void StartBattle() {
        base.StartBattle();
        _tmUiCtrl.HandleActivateEvent();
    }

    protected override void ActivateBattleEndUi(BattleResultData battleResultData) {
        base.ActivateBattleEndUi(battleResultData);
        RaidBattleResultData raidBattleResultData = battleResultData as RaidBattleResultData;
        _rewardLb.text = CapDbMgr.GetCap("raid_reward", raidBattleResultData._addCoin, raidBattleResultData._addPlayerExp);
        this.ActivateBattleResultAni();
        this.ActivateCollectionEventPoint();
        this.ActivateBattleResultPopUpUi();

        var commandUiData = new CommandUiData( CommondUi_DeactivateCb, null );
        CvEventMgr.SendActivateQueuedPopUpUiEvent( new CvEventMgr.ActivateQueuedPopUpUiEventArgs( commandUiData, null ) );
    }

    protected override Entity.ContentType GetContentType() {
        RaidBattleUiDataFromMission data = _battleUiData as RaidBattleUiDataFromMission;
        return ClientCommonFunc.GetContentTypeByMissionDbId( (data != null) ? data._missionId : 0 );
    }

    protected override void SendReqExitBattleEvent() {
        ClCvEventMgr.SendReqExitRaidBattleEvent(new ClCvEventMgr.ReqExitRaidBattleEventArgs(_battleResultData._battleType, _battleResultData), HandleResExitRaidBattleEvent);
    }

    /// <summary>
    /// Back to the mission, with the battle's result and coins, or to the raid scene.
    /// </summary>
    protected void HandleResExitRaidBattleEvent(System.EventArgs eventArgs) {
        ClCvEventMgr.ResExitRaidBattleEventArgs args = eventArgs as ClCvEventMgr.ResExitRaidBattleEventArgs;
        RaidBattleUiDataFromMission fromMission = _raidBattleUiData as RaidBattleUiDataFromMission;
        if (fromMission == null) {
            RaidSceneUiCtrl.MoveUi(this);
            return;
        }
        MissionUiData missionUiData = new MissionUiData( fromMission._missionId, UiId.Battle_RaidBattleUi, args._battleResultType, args._changedCoin, args._pushSent );
        CvEventMgr.SendMoveUiEvent( this, new CvEventMgr.MoveUiEventArgs( UiId.MissionUi, missionUiData, null ) );
    }

    /// <summary>
    /// The menu's exit retreats from the raid: a loss, with no coin.
    /// </summary>
    protected override void HandleClickMenuUiExitBtEvent(System.EventArgs eventArgs) {
        ClCvEventMgr.SendReqRetreatRaidBattleEvent(null, (System.EventArgs resEventArgs) => {
            _battleResultData = new BattleResultData(BattleType.RaidBattle, BattleResultType.Lose, 0, new BattleRewardData());
            SendReqExitBattleEvent();
        });
    }

    public override void UpdateStealedCoin(long coin) {
        _opponentKaizinCardDeckUiCtrl.UpdateStealedCoin(coin);
    }
}
