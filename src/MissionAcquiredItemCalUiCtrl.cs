/*
 * Runs the mission result popup. Coin, money and experience counters animate toward their values,
 * and lists of kaizin cards, parts cards, DNA codes and clear rewards are filled. A click while
 * any of the coin, money or experience counters is still winding snaps them to their final values.
 * Later clicks may first show newbie tip popups, then close this popup and queue a command popup.
 * Closing the command popup can show a mode-unlock message before ExitMission sends the exit
 * request. The response handler then moves to a screen picked from _newbieHelper's target or from
 * the mission that ended. _uiData is shared by all these steps.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MissionLv = GimmickSystem.MissionLevelType;

public class MissionAcquiredItemCalUiCtrl : PopUpUiCtrl
{
    public UILabel _acquiredCoinTitleLb;
    public SfxDigitBoard _acquiredCoinUi;
    public SfxDigitBoard _caledMoneyUi;

    public UILabel _rewardExpTitleLb;
    public SfxDigitBoard _rewardExpUi;

    public UILabel _acquiredKaizinCardTitleLb;
    public AcquiredKaizinCardListCtrl _acquiredKaizinCardListCtrl;

    public UILabel _acquiredPartsCardTitleLb;
    public AcquiredPartsCardListCtrl _acquiredPartsCardListCtrl;

    public AcquiredDnaCodeListCtrl _acquiredDnaCodeListCtrl;

    public ClearRewardCardListCtrl _clearRewardCardListCtrl;

    public SfxDigitBoard _clearMoneyUi;

    /// <summary>
    /// Set in ActivateAndUpdateUi and read by OnClick, CommondUi_DeactivateCb and ExitMission. It
    /// is null until the popup has been activated with MissionRewardCalUiData.
    /// </summary>
    MissionRewardCalUiData _uiData;

    NewbieHelper _newbieHelper = new NewbieHelper();
    /// <summary>
    /// Set to true here and never reset in this class, so the first-mission tip opens at most once
    /// for this instance.
    /// </summary>
    bool _activatedNewbieHelperMsg = false;


    void Awake()
    {
        AwakeUi(UiId.PopUpUi_MissionAcquiredItemCal);
    }

    public override void Init()
    {
        base.Init();

        InitEventHandler();
    }

    protected override void InitEventHandler()
    {
        base.InitEventHandler();

        // A plain assignment, so this instance's handler takes the event slot in place of any
        // handler already there.
        CvEventMgr.HandleWebToMissionAcquiredItemCalUiEvent = HandleWebToMissionAcquiredItemCalUiEvent;
    }

    public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
    {
        base.ActivateAndUpdateUi(uiData, deactivateCb);

        // The `as` cast gives null if the popup data is of another type, so callers must pass
        // MissionRewardCalUiData.
        _uiData = uiData as MissionRewardCalUiData;

        UpdateUi(_uiData);

        // The slot machine is switched to manual control while the result popup is showing.
        CvEventMgr.SendChangeSlotMachineControlTypeEvent
        (
            new CvEventMgr.ChangeSlotMachineControlTypeEventArgs(SlotMachControlType.Manual)
        );

        // The int overload of Random.Range excludes its upper bound, so this plays
        // "voice_missionresult1" or "voice_missionresult2".
        ClientViewConst._soundMgrCtrl.PlayVoice("voice_missionresult" + UnityEngine.Random.Range(1,3));
    }

    public void UpdateUi(MissionRewardCalUiData uiData)
    {
        _acquiredCoinTitleLb.text = CapDbMgr.GetCap("acquired_coin_title");
        // The coin board is set to the acquired coin amount without starting from zero and is then
        // wound toward 0. The skip path in OnClick also sets it to 0.
        _acquiredCoinUi.startFromZero = false;
        _acquiredCoinUi.SetNumber(uiData._missionAcquiredItemCvData._coin);
        _acquiredCoinUi.SetNumberWinding(0, ClientViewConst._setting._coinWindingTimeOut);

        _caledMoneyUi.SetNumberWinding(uiData._missionAcquiredItemCvData._money, ClientViewConst._setting._moneyWindingTimeOut);

        _rewardExpTitleLb.text = CapDbMgr.GetCap("exp_title");
        _rewardExpUi.SetNumberWinding(uiData._missionAcquiredItemCvData._exp, ClientViewConst._setting._expWindingTimeOut);

        _acquiredKaizinCardTitleLb.text = CapDbMgr.GetCap("acquired_kaizin_card_title");
        _acquiredKaizinCardListCtrl.UpdateUi(uiData._missionAcquiredItemCvData._kaizinCardDataList);

        _acquiredPartsCardTitleLb.text = CapDbMgr.GetCap("acquired_parts_card_title");
        _acquiredPartsCardListCtrl.UpdateUi(uiData._missionAcquiredItemCvData._partsCardIdList);

        _acquiredDnaCodeListCtrl.UpdateUi(uiData._missionAcquiredItemCvData._dnaCodeCountDic);

        // When _clearItem is null, the clear-reward list is not updated and keeps whatever it last
        // showed.
        if (uiData._missionAcquiredItemCvData._clearItem != null)
        {
            _clearRewardCardListCtrl.UpdateUi(uiData._missionAcquiredItemCvData._clearItem);
        }
        // This board reuses the experience winding timeout. OnClick neither waits for it nor snaps
        // it, so the popup can close while it is still winding.
        _clearMoneyUi.SetNumberWinding(uiData._missionAcquiredItemCvData._clearMoney, ClientViewConst._setting._expWindingTimeOut);
    }

    public override void Deactivate()
    {
        base.Deactivate();
    }







    /// <summary>
    /// Handles the response to the exit request sent by ExitMission. If a target UI was recorded
    /// from the web event, the game moves there. Otherwise it goes back to mission selection.
    /// </summary>
    void HandleResExitMissionEvent(EventArgs eventArgs)
    {
        if (_newbieHelper._targetMoveUi != UiId.InvalidId)
        {
            switch (_newbieHelper._targetMoveUi)
            {
                // Each enhance sub-UI target goes to the enhance scene itself, with a different
                // second argument (3, 2 or 1) for the scene data.
                case UiId.KaizinCardEnhanceSceneUi_KaizinSkillEnhanceUi:

                    CvEventMgr.SendMoveUiEvent
                    (
                        this,
                        new CvEventMgr.MoveUiEventArgs
                        (UiId.KaizinCardEnhanceSceneUi, new KaizinCardEnhanceSceneUiData(null, 3), null)
                    );
                    break;

                case UiId.KaizinCardEnhanceSceneUi_KaizinCardExtendLvUi:

                    CvEventMgr.SendMoveUiEvent
                    (
                        this,
                        new CvEventMgr.MoveUiEventArgs
                        (UiId.KaizinCardEnhanceSceneUi, new KaizinCardEnhanceSceneUiData(null, 2), null)
                    );
                    break;

                case UiId.KaizinCardEnhanceSceneUi_KaizinCardEvolveUi:

                    CvEventMgr.SendMoveUiEvent
                    (
                        this,
                        new CvEventMgr.MoveUiEventArgs
                        (UiId.KaizinCardEnhanceSceneUi, new KaizinCardEnhanceSceneUiData(null, 1), null)
                    );
                    break;

                case UiId.Shop_ItemUi:

                    ShopItemUiData shopItemUiData = new ShopItemUiData(ShopItemCategoryView.RecommandView);
                    ShopSceneUiData shopSceneUiData = new ShopSceneUiData(UiId.Shop_ItemUi, shopItemUiData);
                    CvEventMgr.SendMoveUiEvent
                    (
                        this,
                        new CvEventMgr.MoveUiEventArgs
                        (UiId.ShopSceneUi, shopSceneUiData, null)
                    );

                    break;

                // Any other target is moved to directly, with no scene data and a null sender.
                default:

                    CvEventMgr.SendMoveUiEvent
                    (
                        null,
                        new CvEventMgr.MoveUiEventArgs
                        (_newbieHelper._targetMoveUi, null, null)
                    );
                    break;
            }
        }
        else
        {
            // Without exit-response arguments, there is no mission id to look up, so the game
            // falls back to area selection with -1.
            ClCvEventMgr.ResExitMissionEventArgs resExitMissionEventArgs = eventArgs as ClCvEventMgr.ResExitMissionEventArgs;


            if (resExitMissionEventArgs != null)
            {
                // The mission id from the response is mapped to its stage id, so mission selection
                // reopens on the stage of the mission that just ended.
                int missionAreaDbId = MissionDbMgr.GetStageDbId(resExitMissionEventArgs._missionId);
                var eva = new CvEventMgr.MoveUiEventArgs
                (
                    UiId.MissionSelectSceneUi,
                    new MissionSelectSceneUiData(UiId.MissionSelectUi, missionAreaDbId),
                    null
                );

                CvEventMgr.SendMoveUiEvent(this, eva);
            }
            else
            {
                CvEventMgr.MoveUiEventArgs eva = new CvEventMgr.MoveUiEventArgs
                (
                    UiId.MissionSelectSceneUi,
                    new MissionSelectSceneUiData(UiId.AreaSelectUi, -1),
                    null
                );

                CvEventMgr.SendMoveUiEvent(this, eva);
            }
        }
    }

    /// <summary>
    /// Called through CvEventMgr. It records the requested destination for
    /// HandleResExitMissionEvent and exits at once, without the command popup or the mode-unlock
    /// message.
    /// </summary>
    void HandleWebToMissionAcquiredItemCalUiEvent(EventArgs eventArgs)
    {
        CvEventMgr.WebToMissionAcquiredItemCalUiEventArgs e = eventArgs as CvEventMgr.WebToMissionAcquiredItemCalUiEventArgs;

        _newbieHelper._targetMoveUi = e._targetMoveUiId;

        ExitMission();
    }

    /// <summary>
    /// Runs when the queued command popup closes. A mode-unlock message is built only if the
    /// current mission level is not yet cleared and the next level is Fever or Final. For example,
    /// with _missionLv = Fever - 1, modeLv equals Fever and the fever mode name is used. A level at
    /// or above Final gives no message.
    /// </summary>
    void CommondUi_DeactivateCb(CommandUiArgs commandUiArgs)
    {
        string modeName = string.Empty;

        if (!ClCvCommonInterface.Instance._clCtrl.IsMissionLvCleared(_uiData._missionDbId, _uiData._missionLv))
        {
            if (_uiData._missionLv < (int)MissionLv.Final)
            {
                int modeLv = _uiData._missionLv + 1;

                if (modeLv == (int)MissionLv.Fever)
                {
                    modeName = CapDbMgr.GetCap("fever_mission_mode");
                }
                else if (modeLv == (int)MissionLv.Final)
                {
                    modeName = CapDbMgr.GetCap("final_mission_mode");
                }
            }
        }

        // An empty modeName means nothing was unlocked, so the game exits straight away. Otherwise
        // ExitMission runs when the message popup is closed by touch.
        if (modeName.Length > 0)
        {
            string msg = CapDbMgr.GetCap("mission_mode_unlock", modeName);
            PopUpUiData popUpUiData = new MsgPopUpUiData
            (
                UiId.PopUpUi_Msg,
                msg,
                null,
                MsgPopUpUiType.CloseByTouch,
                () => { ExitMission(); }
            );

            CvEventMgr.SendActivateQueuedPopUpUiEvent
            (
                new CvEventMgr.ActivateQueuedPopUpUiEventArgs(popUpUiData, null)
            );
        }
        else
        {
            ExitMission();
        }
    }

    /// <summary>
    /// This is the single exit path, reached from the web event, the unlock message and
    /// CommondUi_DeactivateCb. It sends the acquired items with the request and routes the reply to
    /// HandleResExitMissionEvent.
    /// </summary>
    void ExitMission()
    {
        ClCvEventMgr.ReqExitMissionEventArgs eva = new ClCvEventMgr.ReqExitMissionEventArgs
        (
            true,
            _uiData._missionAcquiredItemCvData
        );

        ClCvEventMgr.SendReqExitMissionEvent(eva, HandleResExitMissionEvent);
    }

    void OnClick()
    {
        // Advancing is blocked until the coin, money and experience boards have all finished
        // winding. A click before that only snaps them to their final values.
        if (_acquiredCoinUi.isEndWinding && _caledMoneyUi.isEndWinding && _rewardExpUi.isEndWinding)
        {
            if (IsPossibleToClick())
            {
                // The first-mission tip opens once. The battle tip is checked next and its save
                // key is written before it opens. Neither tip closes this popup, so the following
                // click checks the tips again before moving on.
                if (_newbieHelper.IsSatisfyFirstMissionClear(_uiData._missionDbId)
                    && !_activatedNewbieHelperMsg)
                {
                    _activatedNewbieHelperMsg = true;
                    OpenNewVieHelperMsgPopUp("mission_tip_msg",
                                             _newbieHelper._missionTipWebPageUrlDbId);
                }
                else if (_newbieHelper.IsSatisfyFirstBattleDefeat())
                {
                    SaveMgr.SaveOpenBattleNewbieHelperKey();

                    OpenNewVieHelperMsgPopUp("battle_tip_msg",
                                             _newbieHelper._battleTipWebPageUrlDbId);
                }
                else
                {
                    // This popup is closed before the command popup is queued. Closing the command
                    // popup then runs CommondUi_DeactivateCb.
                    Deactivate();

                    CommandUiData commandUiData = new CommandUiData(CommondUi_DeactivateCb);

                    CvEventMgr.SendActivateQueuedPopUpUiEvent
                    (
                        new CvEventMgr.ActivateQueuedPopUpUiEventArgs(commandUiData, null)
                    );

                    ClientViewConst._soundMgrCtrl.OneShotPlay("system_resulttouch");
                }
            }
        }
        else
        {
            // Winding is turned off before each value is set, so the boards jump straight to their
            // final numbers: 0 for coins, and the money and experience values.
            _acquiredCoinUi.windingMode = false;
            _acquiredCoinUi.SetNumber(0);

            _caledMoneyUi.windingMode = false;
            _caledMoneyUi.SetNumber(_uiData._missionAcquiredItemCvData._money);

            _rewardExpUi.windingMode = false;
            _rewardExpUi.SetNumber(_uiData._missionAcquiredItemCvData._exp);
        }
    }

    /// <summary>
    /// Opens a tip popup. "yes" opens the web page stored under the given id, and "no" has no
    /// action. There is no close callback, so the result popup stays open.
    /// </summary>
    void OpenNewVieHelperMsgPopUp(string capDbId, int webPageUrlDbId)
    {
        List<BtData> btDatas = new List<BtData>();
        btDatas.Add(new BtData("yes", () =>
        {
            var webPageUrlDb = WebPageUrlDbMgr.Instance.GetWebPageUrlDbData(webPageUrlDbId);
            GameWebLauncher.Instance.OpenWeb(webPageUrlDb.url);
        }));

        btDatas.Add(new BtData("no", null));

        PopUpUiData popUpUiData = new MsgPopUpUiData
        (
            UiId.PopUpUi_Msg,
            CapDbMgr.GetCap(capDbId),
            btDatas,
            MsgPopUpUiType.CloseByTouch,
            null
        );

        ClientViewFunc.ActivatePopUpEvent(popUpUiData);
    }






    /// <summary>
    /// Fills the popup with fixed sample data: ten identical kaizin cards, eight identical parts
    /// cards, and empty DNA and clear-item collections. UpdateUi is called directly instead of
    /// ActivateAndUpdateUi, so _uiData stays unset.
    /// </summary>
    protected override void InitForTest()
    {
        Init();

        Activate();

        List<CardDataCv> kaizinCardIdList = new List<CardDataCv>();
        kaizinCardIdList.Add(new CardDataCv(new DropItemData(CardType.KaizinCard, 10000010)));
        kaizinCardIdList.Add(new CardDataCv(new DropItemData(CardType.KaizinCard, 10000010)));
        kaizinCardIdList.Add(new CardDataCv(new DropItemData(CardType.KaizinCard, 10000010)));
        kaizinCardIdList.Add(new CardDataCv(new DropItemData(CardType.KaizinCard, 10000010)));
        kaizinCardIdList.Add(new CardDataCv(new DropItemData(CardType.KaizinCard, 10000010)));
        kaizinCardIdList.Add(new CardDataCv(new DropItemData(CardType.KaizinCard, 10000010)));
        kaizinCardIdList.Add(new CardDataCv(new DropItemData(CardType.KaizinCard, 10000010)));
        kaizinCardIdList.Add(new CardDataCv(new DropItemData(CardType.KaizinCard, 10000010)));
        kaizinCardIdList.Add(new CardDataCv(new DropItemData(CardType.KaizinCard, 10000010)));
        kaizinCardIdList.Add(new CardDataCv(new DropItemData(CardType.KaizinCard, 10000010)));

        List<SecureTypeForUnity.SecureInt> partsCardIdList = new List<SecureTypeForUnity.SecureInt>();
        partsCardIdList.Add(20000001);
        partsCardIdList.Add(20000001);
        partsCardIdList.Add(20000001);
        partsCardIdList.Add(20000001);
        partsCardIdList.Add(20000001);
        partsCardIdList.Add(20000001);
        partsCardIdList.Add(20000001);
        partsCardIdList.Add(20000001);

        Dictionary<int, int> dnaCodeCountDic = new Dictionary<int, int>();

        List<int> clearItem = new List<int>();

        var missionAcquiredItemCvData = new MissionAcquiredItemCvData
        (
            123456,
            123456,
            123456,
            kaizinCardIdList,
            partsCardIdList,
            dnaCodeCountDic,
            99,
            clearItem
        );

        UpdateUi(new MissionRewardCalUiData(UiId.PopUpUi_MissionAcquiredItemCal, missionAcquiredItemCvData, 1101001, 1));
    }
}

/// <summary>
/// Popup data for the result popup. It carries the acquired items plus the mission id and level
/// that CommondUi_DeactivateCb uses for the mode-unlock check.
/// </summary>
public class MissionRewardCalUiData : PopUpUiData
{
    public MissionAcquiredItemCvData _missionAcquiredItemCvData;
    public int _missionDbId;
    public int _missionLv;

    public MissionRewardCalUiData(UiId uiId,
                                  MissionAcquiredItemCvData missionAcquiredItemCvData,
                                  int missionDbId,
                                  int missionLv)
        : base(uiId, false)
    {
        _missionAcquiredItemCvData = missionAcquiredItemCvData;
        _missionDbId = missionDbId;
        _missionLv = missionLv;
    }
}
