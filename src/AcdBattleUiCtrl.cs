/*
 * Drives the mission battle screen. It picks which opponent deck display to show from the enemy
 * races in the opponent's current card set, loads the mission background, and then either starts
 * the battle at once or runs a preparation step first. Through CvEventMgr and ClCvEventMgr it
 * queues popups for the start effect, acquired cards, results and confirmations. It also sends
 * exit or retreat requests whose responses move the UI back to the mission screen.
 * _acdBattleUiData is set on activation and read by the later handlers, and auto-control state is
 * checked at battle start and at each turn end.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using SecureTypeForUnity;

public class AcdBattleUiCtrl : BattleUiCtrl {
    /// <summary>
    /// The object in this prefab slot supplies the TacticsMachUiCtrl that InitUiCtrl fetches.
    /// </summary>
    public PrefabSlot _TacticsMachUiPs;
    public PrefabSlot _BattlerKaizinCardDeckUiPs; // 対戦者傀神カードのデッキのUiのプレハブ

    public PrefabSlot _SlotMachTopUiPs;

    /// <summary>
    /// Set in InitUiCtrl; InitGimmickFacility reads its eye lamp widgets.
    /// </summary>
    private SlotMachTopUiCtrl _SlotMachTopUiCtrl;	// SlotMachTopUiのコントローラ

    /// <summary>
    /// One of these three displays becomes _opponentKaizinCardDeckUiCtrl for each battle, chosen
    /// from the opponent deck's races.
    /// </summary>
    public EnemyKaizinCardDeckUiCtrl _EnemyKaizinCardDeckUiCtrl; // 敵の傀神カードのデッキのUi
    public HeroKaizinCardDeckUiCtrl _HeroKaizinCardDeckUiCtrl;
    public BossKaizinCardDeckUiCtrl _BossKaizinCardDeckUiCtrl;

    // TopUi
    public GameObject _TopDecoUi;
    public UILabel _missionNameLb;
    public AutoControlUiCtrl _AutoControlUiCtrl;


    /// <summary>
    /// Assigned by casting the data passed to ActivateAndUpdateAfterMove; StartBattle, the exit and
    /// retreat handlers and HandlePushEvent read it, so they depend on that call having happened
    /// first.
    /// </summary>
    private AcdBattleUiData _acdBattleUiData; // ArenumDungonBattleUiのデータ

    private void Awake() {
        AwakeUi(UiId.Battle_AcdBattleUi);
    }

    public override void Init(IUiInitData initData = null) {
        base.Init(initData);
        // The three opponent displays are initialised after the base; Uninit tears them down in
        // reverse order before calling the base.
        _EnemyKaizinCardDeckUiCtrl.Init();
        _HeroKaizinCardDeckUiCtrl.Init();
        _BossKaizinCardDeckUiCtrl.Init();
    }

    protected override void InitUiCtrl() {
        // Components come from the prefab slots' objects; the tactics machine and the user deck
        // each receive this controller in their init data.
        _tmUiCtrl = _TacticsMachUiPs._go.GetComponent<TacticsMachUiCtrl>();
        _tmUiCtrl.Init(new TacticsMachUiInitData(this));

        _userKaizinCardDeckUiCtrl = _BattlerKaizinCardDeckUiPs._go.GetComponent<BattlerKaizinCardDeckUiCtrl>();
        _userKaizinCardDeckUiCtrl.Init( new UserKaizinCardDeckUiInitData( this ) );

        _SlotMachTopUiCtrl = _SlotMachTopUiPs._go.GetComponent<SlotMachTopUiCtrl>();

    }

    protected override void InitGimmickFacility() {
        base.InitGimmickFacility();
		GimmickFacility gimmickFacility = GetComponent<GimmickFacility>();
		// Index 0 takes the back widget and index 1 the fore widget for each eye; this needs
		// _SlotMachTopUiCtrl, so InitUiCtrl must have run before this.
		gimmickFacility.topEyeLampL[ 0 ] = _SlotMachTopUiCtrl._EyeLampLBack;
		gimmickFacility.topEyeLampL[ 1 ] = _SlotMachTopUiCtrl._EyeLampLFore;
		gimmickFacility.topEyeLampR[ 0 ] = _SlotMachTopUiCtrl._EyeLampRBack;
		gimmickFacility.topEyeLampR[ 1 ] = _SlotMachTopUiCtrl._EyeLampRFore;
		gimmickFacility.slotAtlasHoverAsset = GetComponent<GimmickFacility>().slotAtlasHoverAsset;
	}

    protected override void InitEventHandler() {
        base.InitEventHandler();
        // The push handler is added with +=, but the slot-machine handler is assigned, so it
        // replaces any handler already set; UninitEventHandler undoes both the same way.
        CvEventMgr.HandlePushEvent += HandlePushEvent;
        CvEventMgr.HandleSlotMachActivatedEvent = HandleSlotMachActivatedEvent;
    }

    public override void Uninit() {
        _BossKaizinCardDeckUiCtrl.Uninit();
        _HeroKaizinCardDeckUiCtrl.Uninit();
        _EnemyKaizinCardDeckUiCtrl.Uninit();
        base.Uninit();
    }

    protected override void UninitEventHandler() {
        base.UninitEventHandler();
        CvEventMgr.HandlePushEvent -= HandlePushEvent;
        CvEventMgr.HandleSlotMachActivatedEvent = null;
    }

    public override void Activate() {
        base.Activate();
        // All three opponent displays start hidden; StartBattle later shows only the one that
        // matches the opponent.
        _EnemyKaizinCardDeckUiCtrl.Deactivate();
        _HeroKaizinCardDeckUiCtrl.Deactivate();
        _BossKaizinCardDeckUiCtrl.Deactivate();
    }

    public override void ActivateAndUpdateAfterMove(IUiData uiData) {
        base.ActivateAndUpdateAfterMove(uiData);
        // Expects AcdBattleUiData; its mission id and level drive the mission name and the
        // background below.
        _acdBattleUiData = uiData as AcdBattleUiData;

        MissionDbData missionData = MissionDbMgr.Instance.GetMissionDbData(_acdBattleUiData._missionId);

        // The hero check wins over the boss check; both of those cases hide the top decoration and
        // the mission name, while ordinary enemies show them with the mission's caption.
        if (IsExistHero(_acdBattleUiData._opponentBattleKaizinCardDeckData)) {
            _opponentKaizinCardDeckUiCtrl = _HeroKaizinCardDeckUiCtrl;
            NGUITools.SetActive(_TopDecoUi, false);
            NGUITools.SetActive(_missionNameLb.gameObject, false);
        } else if (IsExistBoss(_acdBattleUiData._opponentBattleKaizinCardDeckData)) {
            _opponentKaizinCardDeckUiCtrl = _BossKaizinCardDeckUiCtrl;
            NGUITools.SetActive(_TopDecoUi, false);
            NGUITools.SetActive(_missionNameLb.gameObject, false);
        } else {
            _opponentKaizinCardDeckUiCtrl = _EnemyKaizinCardDeckUiCtrl;
            NGUITools.SetActive(_TopDecoUi, true);
            NGUITools.SetActive(_missionNameLb.gameObject, true);
            _missionNameLb.text = CapDbMgr.GetCap(missionData.nameCapId);
        }
        // Only the chosen display receives the opponent deck data here.
        _opponentKaizinCardDeckUiCtrl.UpdateData(_battleUiData._opponentBattleKaizinCardDeckData);

        gameObject.audio.Play();

        // Resets the stolen-coin readout; this must follow the selection above because
        // UpdateStealedCoin delegates to the chosen display.
        UpdateStealedCoin(0);

        // 背景
        BgPathColorData bgData = MissionBgDbMgr.Instance.GetMissionBgPathColorData(missionData.missionBgId, _acdBattleUiData._missionLv);
        SpriteLoader.LoadSprite(_bgTx, bgData._path, new Color(bgData._r, bgData._g, bgData._b));

        _tmUiCtrl.ActivateAndUpdateAfterMove(new SlotMachUiData(_battleUiData._controlType));

        // The auto-control panel is activated only when the battle data's control type is Auto.
        bool isActivate = _battleUiData._controlType == SlotMachControlType.Auto;
        _AutoControlUiCtrl.HandleActivateSceneUi(isActivate);

        // A saved battle or auto control skips the preparation step and starts at once; otherwise
        // StartBattlePrepareAction runs first.
        if (_acdBattleUiData._isSavedBattle || _tmUiCtrl._curControlType == SlotMachControlType.Auto) {
            this.StartBattle();
        } else {
            this.StartBattlePrepareAction();
        }
    }

    public override void UpdateUi(IUiData uiData) {
        base.UpdateUi(uiData);
    }

    public override void UpdateStealedCoin(long coin) {
        _opponentKaizinCardDeckUiCtrl.UpdateStealedCoin(coin);
    }


    public override void Deactivate() {
        base.Deactivate();
        _EnemyKaizinCardDeckUiCtrl.Deactivate();
        _HeroKaizinCardDeckUiCtrl.Deactivate();
        _BossKaizinCardDeckUiCtrl.Deactivate();
    }

    public override void Reset() {
        base.Reset();
    }

    protected override void EndBattleTurn() {
        base.EndBattleTurn();
        // オート状態なら手動に切り替える
        CheckAndStopAutoControl();
    }

    protected override void ActivateBattleEndUi( BattleResultData battleResultData ) {
        base.ActivateBattleEndUi( battleResultData );
        // ActivateAcquiredCard queues its card popups before ActivateBattleResultPopUpUi queues
        // the result popup.
        this.ActivateBattleResultAni();
        this.ActivateAcquiredCard();
        this.ActivateCollectionEventPoint();
        this.ActivateBattleResultPopUpUi();
    }

    /// <summary>
    /// Queues one popup per reward card, kaizin cards first and then parts cards, but only for a
    /// win that carries reward data; any other result returns at once.
    /// </summary>
    private void ActivateAcquiredCard() {
		if ( _battleResultData._resultType != BattleResultType.Win ||
			_battleResultData._battleRewardData == null ) {
            return;
        }

        BattleRewardData battleRewardData = _battleResultData._battleRewardData;
        // 傀神カード
        {
            List<SecureInt> cardIdList = new List<SecureInt>();
			// The reward data fills the list passed in; an empty list queues nothing.
			battleRewardData.GetKaizinCardIdList( cardIdList );
            foreach ( int cardId in cardIdList ) {
                bool isAutoControl = _tmUiCtrl._curControlType == SlotMachControlType.Auto;
                CardDataCv cardData = new CardDataCv( CardType.KaizinCard, cardId, false );
                PopUpUiData acquiredPopUiData = null;
                // The display setting chooses either a reward popup, which receives the
                // auto-control flag, or a grade popup, which does not.
                if ( ClientViewConst._setting._acquiredCardDispUiType == AcquiredCardDisplayUiType.CardRewardUiType ) {
                    acquiredPopUiData = new KaizinCardRewardUiData( UiId.PopUpUi_KaizinCardReward, cardData, isAutoControl );
                } else {
                    acquiredPopUiData = new CardGradeUiData( UiId.PopUpUi_CardGrade, cardData );
                }

                CvEventMgr.SendActivateQueuedPopUpUiEvent( new CvEventMgr.ActivateQueuedPopUpUiEventArgs( acquiredPopUiData, null ) );
            }
        }

        // パーツカード
        {
            // Same flow as the kaizin cards, using the PartsCard type and the parts reward popup.
            List<SecureInt> cardIdList = new List<SecureInt>();
			battleRewardData.GetPartsCardIdList( cardIdList );
            foreach ( int cardId in cardIdList ) {
                bool isAutoControl = _tmUiCtrl._curControlType == SlotMachControlType.Auto;
                CardDataCv cardData = new CardDataCv( CardType.PartsCard, cardId, false );
                PopUpUiData acquiredPopUiData = null;
                if ( ClientViewConst._setting._acquiredCardDispUiType == AcquiredCardDisplayUiType.CardRewardUiType ) {
                    acquiredPopUiData = new PartsCardRewardUiData( UiId.PopUpUi_PartsCardReward, cardData, isAutoControl );
                } else {
                    acquiredPopUiData = new CardGradeUiData( UiId.PopUpUi_CardGrade, cardData );
                }

                CvEventMgr.SendActivateQueuedPopUpUiEvent( new CvEventMgr.ActivateQueuedPopUpUiEventArgs( acquiredPopUiData, null ) );
            }
        }
    }

    /// <summary>
    /// Queues the result popup with a close callback that calls CommondUi_DeactivateCb(null) at
    /// most once; isSended, captured by the lambda, makes every later call do nothing.
    /// </summary>
    protected override void ActivateBattleResultPopUpUi() {
        bool isAutoControl = false;
        if ( _tmUiCtrl._curControlType == SlotMachControlType.Auto ) {
            isAutoControl = true;
        }

        bool isSended = false;
        var battleResultUiData = new BattleResultUiData( _battleResultData, () => {
            if ( !isSended ) {
                isSended = true;
                this.CommondUi_DeactivateCb( null );
            }
        }, isAutoControl );

        CvEventMgr.SendActivateQueuedPopUpUiEvent( new CvEventMgr.ActivateQueuedPopUpUiEventArgs( battleResultUiData, null ) );
    }

    protected override void EndCardMatchBuffCb() {
        base.EndCardMatchBuffCb();
    }


    protected override void StartBattle() {
        base.StartBattle();

        // Repeats the opponent selection from ActivateAndUpdateAfterMove, then shows and fills
        // that display.
        if (IsExistHero(_acdBattleUiData._opponentBattleKaizinCardDeckData)) {
            _opponentKaizinCardDeckUiCtrl = _HeroKaizinCardDeckUiCtrl;
        } else if (IsExistBoss(_acdBattleUiData._opponentBattleKaizinCardDeckData)) {
            _opponentKaizinCardDeckUiCtrl = _BossKaizinCardDeckUiCtrl;

        } else {
            _opponentKaizinCardDeckUiCtrl = _EnemyKaizinCardDeckUiCtrl;
        }
        _opponentKaizinCardDeckUiCtrl.ActivateAndUpdateUi(_battleUiData._opponentBattleKaizinCardDeckData);

        // The tactics machine is activated only from the callback of the queued start_battle
        // effect popup, not directly here.
        SfxPopUpUiData sfxPopUpUiData = new SfxPopUpUiData("start_battle", () => {
            _tmUiCtrl.HandleActivateEvent();
        });
        CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(sfxPopUpUiData, null));

        CheckAndStopAutoControl();
    }

    /// <summary>
    /// True when any card in the opponent's current card set maps to an enemy entry whose race is
    /// UniversalCop; the loop stops at the first match, and an empty set gives false.
    /// </summary>
    private bool IsExistHero(BattleKaizinCardDeckData deckData) {
        bool result = false;

        BattleKaizinCardSetCvData battleKaizinCardSetCvData = deckData.GetCurKaizinCardSetCvData();
        foreach (BattleKaizinCardCvData battleKaizinCardCvData in battleKaizinCardSetCvData._battleKaizinCardCvDataList) {
            EnemyDbData enemyDbData = EnemyDbMgr.Instance.GetEnemyDbData(battleKaizinCardCvData._battlekaizinCardData._id);
            global::RaceType raceType = EnemyDbMgr.GetRaceType(enemyDbData.race);
            if (raceType == RaceType.UniversalCop) {
                result = true;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Same scan as IsExistHero, but it matches RaceType.Hero.
    /// </summary>
    private bool IsExistBoss(BattleKaizinCardDeckData deckData) {
        bool result = false;

        BattleKaizinCardSetCvData battleKaizinCardSetCvData = deckData.GetCurKaizinCardSetCvData();
        foreach (BattleKaizinCardCvData battleKaizinCardCvData in battleKaizinCardSetCvData._battleKaizinCardCvDataList) {
            EnemyDbData enemyDbData = EnemyDbMgr.Instance.GetEnemyDbData(battleKaizinCardCvData._battlekaizinCardData._id);
            global::RaceType raceType = EnemyDbMgr.GetRaceType(enemyDbData.race);
            if (raceType == RaceType.Hero) {
                result = true;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Acts only when the control type differs from its previous value and is now Manual, and then
    /// tells the auto-control panel to stop; staying in Auto or keeping an unchanged type does
    /// nothing.
    /// </summary>
    private void CheckAndStopAutoControl() {
        if (_tmUiCtrl._curControlType != _tmUiCtrl._oldControlType) {
            if (_tmUiCtrl._curControlType == SlotMachControlType.Manual) {
                // オート状態なら手動に切り替える
                _AutoControlUiCtrl.StopAutoControl();
            }
        }
    }

    /// <summary>
    /// Run by the confirm button of the stop dialog; sends an auto-control request with isStart set
    /// to false.
    /// </summary>
    private void ConfirmStopAutoControl() {
        bool isStart = false;
        ClCvEventMgr.SendReqActivateAutoControlEvent(new ClCvEventMgr.ReqActivateAutoControlEventArgs(isStart, true, true));
    }

    protected override Entity.ContentType GetContentType() {
        AcdBattleUiData data = _battleUiData as AcdBattleUiData;
        // The content type is derived from the mission id of the current battle data.
        Entity.ContentType contentType = ClientCommonFunc.GetContentTypeByMissionDbId(data._missionId);

        return contentType;
    }

    protected override void SendReqExitBattleEvent() {
        // Sends the whole result data; HandleResAcdExitBattleEvent then moves back to the mission
        // screen.
        ClCvEventMgr.SendReqExitAcdBattleEvent(
                new ClCvEventMgr.ReqExitAcdBattleEventArgs(_battleResultData._battleType, _battleResultData),
                HandleResAcdExitBattleEvent);
    }

    private void SendReqRetreatBattleEvent() {
        // The retreat request carries no arguments; its response opens the command popup instead
        // of leaving at once.
        ClCvEventMgr.SendReqRetreatAcdBattleEvent(null, HandleResAcdRetreatBattleEvent);
    }

    protected void HandleResAcdExitBattleEvent(System.EventArgs eventArgs) {
        ClCvEventMgr.ResExitAcdBattleEventArgs resEventArgs = eventArgs as ClCvEventMgr.ResExitAcdBattleEventArgs;
        // The mission screen receives the result type and coin change from the response, the
        // raid-push flag, and the current control type.
        MissionUiData missionUiData = new MissionUiData(_acdBattleUiData._missionId, UiId.BattleSceneUi, resEventArgs._battleResultType, resEventArgs._changedCoin, _acdBattleUiData._receivedRaidPush);
        missionUiData._controlType = _tmUiCtrl._curControlType;

        CvEventMgr.MoveUiEventArgs moveUiEventArgs = new CvEventMgr.MoveUiEventArgs(UiId.MissionUi, missionUiData, null);
        CvEventMgr.SendMoveUiEvent(this, moveUiEventArgs);
    }

    protected void HandleResAcdRetreatBattleEvent(System.EventArgs eventArgs) {
        ClCvEventMgr.ResRetreatAcdBattleEventArgs resEventArgs = eventArgs as ClCvEventMgr.ResRetreatAcdBattleEventArgs;

        // The coin change travels inside AcdBattleCommandUiArgs so CommandUi_DeactivateCb can read
        // it when the popup closes.
        var commandUiArgs = new AcdBattleCommandUiArgs(resEventArgs._changedCoin);
        var commandUiData = new CommandUiData(CommandUi_DeactivateCb, commandUiArgs);
        CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(commandUiData, null));
    }

    // 退出Uiのdeactivate時の処理
    private void CommandUi_DeactivateCb( CommandUiArgs commandUiArgs ) {
        AcdBattleCommandUiArgs acdBattleCommandUiArgs = commandUiArgs as AcdBattleCommandUiArgs;
		// Always reports a Lose result; expects AcdBattleCommandUiArgs carrying the coin change
		// from the retreat response.
		MissionUiData missionUiData = new MissionUiData( _acdBattleUiData._missionId, UiId.BattleSceneUi, BattleResultType.Lose, acdBattleCommandUiArgs._changedCoin, _acdBattleUiData._receivedRaidPush );

        CvEventMgr.MoveUiEventArgs moveUiEventArgs = new CvEventMgr.MoveUiEventArgs( UiId.MissionUi, missionUiData, null );
        CvEventMgr.SendMoveUiEvent( this, moveUiEventArgs );
    }

    protected override void HandleClickMenuUiExitBtEvent(System.EventArgs eventArgs) {
        // A menu exit is handled as a retreat rather than through SendReqExitBattleEvent.
        SendReqRetreatBattleEvent();
    }

    private void HandlePushEvent(object eventSender, EventArgs eventArgs) {
        // Marks that a raid push arrived during the battle; the flag is passed into MissionUiData
        // on exit or retreat.
        _acdBattleUiData.UpdateRecivedRaidPush(true);
    }

    private void HandleSlotMachActivatedEvent(System.EventArgs eventArgs) {
        CvEventMgr.SlotMachActivatedEventArgs eventArgs_ = eventArgs as CvEventMgr.SlotMachActivatedEventArgs;
        // Forwards the slot machine's activated state to the auto-control panel.
        _AutoControlUiCtrl.HandleSlotMachActivate(eventArgs_._isActivated);
    }

    #region ManualControlButton
    public override void HandleClickLeverBtEvent() {
        // A lever press requests the tactics machine result with empty arguments and no response
        // callback.
        ClCvEventMgr.SendReqTmResultDataCvEvent(new ClCvEventMgr.ReqTmResultDataCvEventArgs(null), null);
    }

    // オートコントロールで戦闘開始ボタンを押した時の処理
    public void HandleClickStartAutoControlBt() {
        _AutoControlUiCtrl.StartAutoControl();
    }

    // オート戦闘を停止するボタンを押した時の処理
    public void HandleClickStopAutoControlBt() {
        // The confirmation dialog appears only while in Auto; confirm runs ConfirmStopAutoControl
        // and cancel just closes the dialog.
        if (_tmUiCtrl._curControlType == SlotMachControlType.Auto) {
            List<BtData> moneyBtDatas = new List<BtData>();
            moneyBtDatas.Add(new BtData("confirm", ConfirmStopAutoControl, true, false));
            moneyBtDatas.Add(new BtData("cancel", null, true, false));
            string msg = CapDbMgr.GetCap("confirm_stop_auto_control");
            PopUpUiData popUpUiData = new MsgPopUpUiData(UiId.PopUpUi_Msg, msg, moneyBtDatas,
                                                       MsgPopUpUiType.CloseByTouch, null, false, 0f, false);
            CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(popUpUiData, null));
        }
    }
    #endregion ManualControlButton
}
