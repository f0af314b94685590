/// <summary>
/// Battle screen for the PvP battles: the user's deck against another player's. The end shows the result (with the
/// rank points in a ranking battle) and the win, streak or lose effect, then leaves: a DNA strike for its page, which
/// tells how the strike ended; a ranking battle for the ranking page. The menu's exit retreats, as a loss.
/// </summary>
public class PvpBattleUiCtrl : BattleUiCtrl
{
    public PrefabSlot _TacticsMachUiPs;
    public PrefabSlot _BattlerKaizinCardDeckUiPs;
    public EnemyKaizinCardDeckUiCtrl _strikeTargetDeckUiCtrl;

    private PvpBattleUiData _pvpBattleUiData;

    private void Awake() {
        this.AwakeUi( UiId.Battle_PvpBattleUi );
    }

    public override void Init(IUiInitData initData = null) {
        base.Init(initData);
        _strikeTargetDeckUiCtrl.Init();
    }

    protected override void InitUiCtrl() {
        _tmUiCtrl = _TacticsMachUiPs._go.GetComponent<TacticsMachUiCtrl>();
        _tmUiCtrl.Init(new TacticsMachUiInitData(this));

        _userKaizinCardDeckUiCtrl = _BattlerKaizinCardDeckUiPs._go.GetComponent<BattlerKaizinCardDeckUiCtrl>();
        _userKaizinCardDeckUiCtrl.Init(new UserKaizinCardDeckUiInitData(this));
        _opponentKaizinCardDeckUiCtrl = _strikeTargetDeckUiCtrl;
    }

    public override void Uninit() {
        _strikeTargetDeckUiCtrl.Uninit();
        base.Uninit();
    }

    public override void ActivateAndUpdateAfterMove(IUiData uiData) {
        base.ActivateAndUpdateAfterMove(uiData);
        _pvpBattleUiData = uiData as PvpBattleUiData;
        _opponentKaizinCardDeckUiCtrl.ActivateAndUpdateUi(_pvpBattleUiData._opponentBattleKaizinCardDeckData);
        this.StartBattlePrepareAction();
    }

    protected override void StartBattle() {
        base.StartBattle();
        _tmUiCtrl.HandleActivateEvent();
    }

    protected override void ActivateBattleEndUi(BattleResultData battleResultData) {
        base.ActivateBattleEndUi(battleResultData);
        this.ActivateCollectionEventPoint();
        this.ActivateBattleResultPopUpUi();

        var commandUiData = new CommandUiData( CommondUi_DeactivateCb, null );
        CvEventMgr.SendActivateQueuedPopUpUiEvent( new CvEventMgr.ActivateQueuedPopUpUiEventArgs( commandUiData, null ) );
    }

    // The result, then its effect: the straight wins of a ranking battle show on a win
    protected override void ActivateBattleResultPopUpUi() {
        PvpBattleResultData resultData = _battleResultData as PvpBattleResultData;
        PvpBattleType pvpBattleType = _pvpBattleUiData._pvpBattleType;
        PvpBattleResultUiData resultUiData = (pvpBattleType == PvpBattleType.RankingPvpBattle)
            ? new PvpRankingBattleResultUiData(pvpBattleType, resultData)
            : new PvpBattleResultUiData(UiId.PopUpUi_PvpBattleResult, pvpBattleType, resultData);
        CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(resultUiData, null));
        CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(
            new PvpBattleResultSfxPopUpUiData(resultData._resultType, resultData._totalStraightWins), null));
    }

    protected override Entity.ContentType GetContentType() {
        return Entity.ContentType.DNABattle;
    }

    protected override void SendReqExitBattleEvent() {
        if (_pvpBattleUiData._pvpBattleType == PvpBattleType.RankingPvpBattle) {
            ClCvEventMgr.SendReqExitRankingPvpBattleEvent(new ClCvEventMgr.ReqExitRankingPvpBattleEventArgs(_battleResultData._battleType, _battleResultData._resultType), (System.EventArgs eventArgs) => {
                CvEventMgr.SendMoveUiEvent( this, new CvEventMgr.MoveUiEventArgs( UiId.Pvp_RankingListPageUi, new RankingUiData(string.Empty), null ) );
            });
            return;
        }
        ClCvEventMgr.SendReqExitStrikeBattleEvent(new ClCvEventMgr.ReqExitStrikeBattleEventArgs(_battleResultData._battleType, _battleResultData._resultType), HandleResExitStrikeBattleEvent);
    }

    /// <summary>
    /// Back to the strike page of the piece, with its holders as they are now and how the strike ended.
    /// </summary>
    protected void HandleResExitStrikeBattleEvent(System.EventArgs eventArgs) {
        DnaPvpBattleResultDataCv dnaPvpBattleResultDataCv = (_battleResultData as PvpBattleResultData)._dnaPvpBattleResultDataCv;
        DnaCodeCvData dnaCodeCvData = new DnaCodeCvData();
        dnaCodeCvData._dnaSetDbId = dnaPvpBattleResultDataCv._dnaSetDbId;
        dnaCodeCvData._dnaCodeDbId = dnaPvpBattleResultDataCv._dnaCodeDbId;
        ClCvEventMgr.SendReqStrikeTargetEvent(new ClCvEventMgr.ReqStrikeTargetEventArgs(dnaCodeCvData), (System.EventArgs resEventArgs) => {
            ClCvEventMgr.ResStrikeTargetEventArgs args = resEventArgs as ClCvEventMgr.ResStrikeTargetEventArgs;
            StrikeUiData strikeUiData = new StrikeUiData(args._dnaSetCvData, dnaCodeCvData._dnaCodeDbId, args._strikeTargetDataCvList,
                dnaPvpBattleResultDataCv._battleResult, dnaPvpBattleResultDataCv);
            CvEventMgr.SendMoveUiEvent( this, new CvEventMgr.MoveUiEventArgs( UiId.Pvp_DnaPvpPageUi, strikeUiData, null ) );
        });
    }

    /// <summary>
    /// The menu's exit retreats: the server hears of a loss.
    /// </summary>
    protected override void HandleClickMenuUiExitBtEvent(System.EventArgs eventArgs) {
        ClCvEventMgr.SendReqBattleResultEvent(new ClCvEventMgr.ReqBattleResultEventArgs(true, (System.EventArgs resEventArgs) => {
            _battleResultData = (resEventArgs as ClCvEventMgr.ResBattleResultEventArgs)._battleResultData;
            SendReqExitBattleEvent();
        }));
    }

    public override void UpdateStealedCoin(long coin) {
        _opponentKaizinCardDeckUiCtrl.UpdateStealedCoin(coin);
    }
}
