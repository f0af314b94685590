/*
 * Drives an event box-gacha screen that spends gacha tickets for the SERIAL_PREMIUM gacha and
 * plays its card-reveal effects. Activate requests the leader data, and ActivateAndUpdateAfterMove
 * hides every effect layer and then refreshes the money, card-count, ticket, EC and winner labels.
 * The gacha button opens a confirm popup, and confirming sends a play request. The response
 * handler stores the drawn cards and starts the intro effect, whose end callback chains into the
 * card effect and then its own end callback. The card list, the ticket count, the serial flag and
 * the leader data are shared across these callbacks and coroutines, so the order of the chain
 * matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EventGachaUiCtrl : UiCtrl
{
    /// <summary>
    /// Holds the cards from the latest gacha response. The callbacks read element 0, and the
    /// end-of-effect callbacks set it to null, so anything that reads it afterwards must handle
    /// null.
    /// </summary>
    private List<KaizinCardDataCv> _gachaKaizinCardDataCvList = new List<KaizinCardDataCv>();

    public SfxUiCtrl _gachaIntroSfxUiCtrl;
    public SfxUiCtrl _gachaSfxUiCtrl;
    public SfxUiCtrl _serialGachaSfxUiCtrl;
    public UITexture _bindTexture;
    public UIImageButton _skipBtn;
    public SimpleButtonCtrl _skipBt_Screen;
    public GachaKaizinCardUiCtrl _gachaKaizinCardUiCtrl;
    public SerialGachaKaizinCardUiCtrl _serialGachaKaizinCardUiCtrl;
    public SerialPremiumVerifyUiCtrl _serialPremiumVerifyUiCtrl;
    public UILabel _ticketNumberLb;
    public UILabel _ecNumberLb;
    public UILabel _KaizinCountLb;
    public UILabel _MoneyNumLb;
    public UITexture _newKaizinCardTx;
    public UILabel _firstWinnerLb;
    public UILabel _secondWinnerLb;

    /// <summary>
    /// Filled asynchronously by the response callback in Activate. HandleResSerialPremiumGachaEvent
    /// and GachaVoiceDelay dereference it, so they rely on that response having arrived first.
    /// </summary>
    LeaderDbData leaderDbData;
    /// <summary>
    /// Comes from client state in UpdateUi, or from a gacha response, and is the only thing
    /// HandleClickConfirmBtCb checks before sending a play request.
    /// </summary>
    private int _curGachaTicketCount;
    /// <summary>
    /// Set true by the serial response and false by the normal response, and it decides whether
    /// _skipBtn is shown by the delay coroutines and the screen-skip handler.
    /// </summary>
    private bool _isActiveSerialGacha = false;

    public override void Init(IUiInitData initData = null)
    {
        base.Init(initData);

        _uiId = UiId.Gacha_EventGachaUi;

        _gachaKaizinCardUiCtrl.Init();
        _serialGachaKaizinCardUiCtrl.Init();

        SpriteLoader.LoadSprite(_newKaizinCardTx, ResourcesDbMgr.GetPath("img_event_gacha"));
    }

    protected override void InitEventHandler()
    {
    }

    public override void ActivateAndUpdateAfterMove(IUiData uiData)
    {
        base.ActivateAndUpdateAfterMove(uiData);

        // Hides the effect layers before the labels refresh, so a screen reopened mid-effect
        // starts clean.
        PreUpdateUi();
        UpdateUi();
    }

    public override void Activate()
    {
        base.Activate();

        // The callback only resolves leaderDbData from the returned leader id; nothing else on
        // this screen waits for it.
        ClCvEventMgr.SendReqLeaderDataCvEvent(null, delegate(System.EventArgs resEventArgs) {
            ClCvEventMgr.ResLeaderDataCvEventArgs args = resEventArgs as ClCvEventMgr.ResLeaderDataCvEventArgs;
            LeaderDataCv leaderDataCv = args._leaderDataCv;
            leaderDbData = LeaderDbMgr.Instance.GetLeaderDbData(leaderDataCv._leaderId);
        });

        // Takes down any card display left from an earlier visit before the screen is shown again.
        _gachaKaizinCardUiCtrl.Deactivate();

        RbResources.Instance.UnloadUnusedAssets();
    }

    private void PreUpdateUi()
    {
        // SFX が重なって動くので非表示
        _gachaIntroSfxUiCtrl.gameObject.SetActive(false);
        _gachaSfxUiCtrl.gameObject.SetActive(false);
        _serialPremiumVerifyUiCtrl.gameObject.SetActive(false);
        _serialGachaSfxUiCtrl.gameObject.SetActive(false);
        _serialGachaKaizinCardUiCtrl.gameObject.SetActive(false);

        // 誤クリック防止のために非表示　SFX 再生中は常に非表示とする
        _bindTexture.gameObject.SetActive(false);

        // スキップボタン非表示
        _skipBt_Screen.gameObject.SetActive(false);
        _skipBtn.gameObject.SetActive(false);
    }

    private void UpdateUi()
    {
        int eventNo = ClCvCommonInterface.Instance._clCtrl.GetEventGachaEventNo();
        bool isActiveEvent = ClCvCommonInterface.Instance._clCtrl.IsExistEventByNo(eventNo);
        // When the event number has no live event, the count is forced to 0, so pressing confirm
        // shows the not-enough-tickets error instead of sending a request.
        if (isActiveEvent == true)
        {
            _curGachaTicketCount = ClCvCommonInterface.Instance._clCtrl.GetGachaTicket(GachaDbData.GachaId.SERIAL_PREMIUM);
        }
        else
        {
            _curGachaTicketCount = 0;
        }

        // UpdateGachaUi reads _curGachaTicketCount, so the count has to be set before this call.
        UpdateGachaUi();
    }

    public void UpdateGachaUi()
    {
        // 所持金、EC、カイジンカードのアイコン＋数値
        TopMenuUiDataCv uiDataCv = ClCvCommonInterface.Instance._clCtrl._clientLogic._player.GetTopMenuUiCvData();
        _MoneyNumLb.text = uiDataCv._userDataCv._money.ToString();

        int curKaizinCardCount = uiDataCv._curKaizinCardCount;
        int maxKaizinCardCount = ClCvCommonInterface.Instance._clCtrl.GetMaxKaizinCardCount();
        _KaizinCountLb.text = CapDbMgr.GetCap("string_slash_string_no_space", curKaizinCardCount, maxKaizinCardCount);

        _ticketNumberLb.text = _curGachaTicketCount.ToString();

        string ec = ClCvCommonInterface.Instance._clCtrl.GetEc().ToString();
        _ecNumberLb.text = ec;

        // 当選者
        Entity.GachaBoxInfo gachaBoxInfo = ClCvCommonInterface.Instance._clCtrl.GetGachaBoxInfo(GachaDbData.GachaId.SERIAL_PREMIUM);
        // A null or empty winner name leaves the label empty rather than showing stale text.
        string userAccount = string.Empty;
        if (string.IsNullOrEmpty(gachaBoxInfo.winner1) == false)
        {
            userAccount = gachaBoxInfo.winner1;
        }
        _firstWinnerLb.text = userAccount;

        userAccount = string.Empty;
        if (string.IsNullOrEmpty(gachaBoxInfo.winner2) == false)
        {
            userAccount = gachaBoxInfo.winner2;
        }
        _secondWinnerLb.text = userAccount;
    }

    public override void Reset()
    {
        base.Reset();

        // The null check is needed because the effect-end callbacks replace the list with null.
        if (_gachaKaizinCardDataCvList != null)
        {
            _gachaKaizinCardDataCvList.Clear();
        }
    }

    protected override void HandleEscapeKeyEvent()
    {
        base.HandleEscapeKeyEvent();

        // Escape first closes an open news banner and stops there. A second press can then leave
        // the screen.
        if (GachaSceneUiCtrl.CheckAndHideNewsBanner())
        {
            return;
        }

        // Escape returns to home only when the root allows it and no intro, card, serial or verify
        // effect is active, so it cannot cut off a running effect.
        if(GetRootUiCtrl().CanMoveUiByEscapeKey()
		   && !_gachaIntroSfxUiCtrl.IsActive()
		   && !_gachaSfxUiCtrl.IsActive()
		   && !_serialGachaSfxUiCtrl.IsActive()
		   && !_serialPremiumVerifyUiCtrl.IsActive())
        {
            CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.HomeUi, null, null));
        }
    }

    private void PremiumGachaIntroSfxUi_DeactivateCb()
    {
        // Assumes the response held at least one card, because only element 0 is shown in this
        // single-draw path.
        _gachaKaizinCardUiCtrl.ActivateAndUpdateUi(_gachaKaizinCardDataCvList[0]);

        // シンプルガチャでスーパーレア確定
        KaizinCardDbData kaizinCardDbData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(_gachaKaizinCardDataCvList[0]._id);
        RarityType type = KaizinCardDbMgr.GetKaizinCardRarity(kaizinCardDbData.rarityType);
        // For SuperRare or SuperRarePlus, the leader's aide voice plays 7 seconds into the card
        // effect, unless a skip stops the coroutines first.
        if (type == RarityType.SuperRare || type == RarityType.SuperRarePlus)
        {
            StartCoroutine(GachaVoiceDelay(7.0f));
        }

        StartCoroutine(SkipBtnDelay(0.5f)); // 連打対策

        _gachaSfxUiCtrl.gameObject.SetActive(true);
        // When this card effect ends, GachaSfxUi_DeactivateCb tears the screen down.
        _gachaSfxUiCtrl.UpdateAndActivate("free_gacha", "Card", _gachaKaizinCardUiCtrl.gameObject, GachaSfxUi_DeactivateCb);
        _gachaSfxUiCtrl.ResetProxiesColor();
    }

    private void SerialPremiumGachaIntroSfxUi_DeactivateCb()
    {
        // 遷移中は反応しないように変更
        _bindTexture.GetComponent<BoxCollider>().isTrigger = true;

        // 連打対策
        StartCoroutine(Delay(11.0f));
        StartCoroutine(SkipBtnDelay(0.5f));

        _serialGachaKaizinCardUiCtrl.Activate();
        _serialGachaKaizinCardUiCtrl.UpdateUi();

        // ガチャ演出（カード確認
        _serialGachaSfxUiCtrl.UpdateAndActivate("gacha3", "Card", _serialGachaKaizinCardUiCtrl.gameObject, SerialPremiumGachaVerifyUi_DeactivateCb);
    }

    private void SerialPremiumGachaVerifyUi_DeactivateCb()
    {
        // スキップボタン非表示
        _skipBtn.gameObject.SetActive(false);
        _skipBt_Screen.gameObject.SetActive(false);

        _serialGachaSfxUiCtrl.Deactivate();
        _serialGachaKaizinCardUiCtrl.Deactivate();
        // The verify controller was given the card list in the serial response handler, so the
        // list can be dropped just below.
        _serialPremiumVerifyUiCtrl.Activate();
        _serialPremiumVerifyUiCtrl.SfxStart();

        _gachaKaizinCardDataCvList = null;

        CvEventMgr.SendUpdateTopMenuUiEvent(null);
    }

    private void HandleResPlayGachaEvent(System.EventArgs eventArgs)
    {
        ClCvEventMgr.ResPlayGachaEventArgs args = eventArgs as ClCvEventMgr.ResPlayGachaEventArgs;

        // Takes the remaining ticket count from the response rather than asking client state
        // again.
        _curGachaTicketCount = args._gachaTicketCount;
        // カード枚数更新
        UpdateGachaUi();

        // The list is stored before the intro starts, because the intro's end callback reads
        // element 0.
        _gachaKaizinCardDataCvList = args._kaizinCardDataCvList;

        // ガチャ演出（昇竜
        _gachaIntroSfxUiCtrl.gameObject.SetActive(true);
        _gachaIntroSfxUiCtrl.UpdateAndActivate("gacha_intro", PremiumGachaIntroSfxUi_DeactivateCb);
        ClientViewConst._soundMgrCtrl.PlayBgmAndStopPrevBgm("bgm_gacha", false);

        CvEventMgr.SendUpdateTopMenuUiEvent(null);

        // Clears the serial flag so that _skipBtn stays hidden during a normal draw.
        _isActiveSerialGacha = false;
    }

    private void HandleResSerialPremiumGachaEvent(System.EventArgs eventArgs)
    {
        ClCvEventMgr.ResPlayGachaEventArgs args = eventArgs as ClCvEventMgr.ResPlayGachaEventArgs;

        _curGachaTicketCount = args._gachaTicketCount;
        // カード枚数更新
        UpdateGachaUi();

        _gachaKaizinCardDataCvList = args._kaizinCardDataCvList;

        _serialPremiumVerifyUiCtrl.UpdateUi(_gachaKaizinCardDataCvList);
        // Dereferences leaderDbData, which is null if Activate's leader response has not returned
        // yet.
        _serialGachaKaizinCardUiCtrl.UpdateData(_gachaKaizinCardDataCvList, leaderDbData.kaizinType);

        // Shrinks the collider to zero width and height for the serial intro. Delay and
        // HandleSkipBtnScreen later set it back to 455 by 830.
        _bindTexture.GetComponent<BoxCollider>().size = new Vector3(0, 0, 1.0f);

        // ガチャ演出（昇竜
        _gachaIntroSfxUiCtrl.gameObject.SetActive(true);
        _gachaIntroSfxUiCtrl.UpdateAndActivate("gacha_intro", SerialPremiumGachaIntroSfxUi_DeactivateCb);
        ClientViewConst._soundMgrCtrl.PlayBgmAndStopPrevBgm("bgm_gacha", false);

        CvEventMgr.SendUpdateTopMenuUiEvent(null);

        _isActiveSerialGacha = true;
    }

    // BOXガチャボタンを押したので確認ポップアップを表示
    public void HandleClickGachaBt()
    {
        List<BtData> btDataList = new List<BtData>();
        // Popup buttons in order: view acquirable cards, cancel, confirm. Cancel only closes the
        // popup.
        btDataList.Add(new BtData(btNameCapId: "view_aquireable_card", cb: HandleClickViewCardBtCb));
        btDataList.Add(new BtData(btNameCapId: "cancel", cb: HandleClickCancelBtCb));
        btDataList.Add(new BtData(btNameCapId: "confirm", cb: HandleClickConfirmBtCb));

        ClientViewConst._soundMgrCtrl.PlayEffectSound("system_new_popup");

        BoxGachaPopUpUiData uiData = new BoxGachaPopUpUiData(UiId.PopUpUi_EventBoxGachaPopUpUi, GachaDbData.GachaId.SERIAL_PREMIUM, btDataList);
        CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(uiData));
    }

    // ガチャレビューボタン押下
    public void HandleClickViewCardBtCb()
    {
        Entity.GachaBoxInfo gachaBoxInfo = ClCvCommonInterface.Instance._clCtrl.GetGachaBoxInfo(GachaDbData.GachaId.SERIAL_PREMIUM);

        GameWebLauncher.Instance.OpenWeb(gachaBoxInfo.cardReviewWebUrl);
    }

    // チケットが足りていれば、ガチャを実行する
    public void HandleClickConfirmBtCb()
    {
        // With 0 tickets, an error popup shows and no request is sent.
        if (_curGachaTicketCount > 0)
        {
            ClientViewConst._soundMgrCtrl.PlayEffectSound("system_present");
            ClCvEventMgr.SendReqPlayGachaEvent(HandleResPlayGachaEvent, new ClCvEventMgr.ReqPlayGachaEventArgs(GachaDbData.GachaId.SERIAL_PREMIUM, true));
        }
        else
        {
            ClientViewFunc.ActivateErrorPopUpUi(ClientErrorCode.NotEnoughGachaTicket);
        }
    }

    public void HandleClickCancelBtCb()
    {
        // PopUp 閉じるだけ
    }

    /// <summary>
    /// Ends the normal draw. It hides the skip buttons and the card effects, disables the bind
    /// texture, drops the card list, returns to the main BGM, refreshes the top menu and unloads
    /// unused assets.
    /// </summary>
    private void GachaSfxUi_DeactivateCb()
    {
        // スキップボタン非表示
        _skipBt_Screen.gameObject.SetActive(false);
        _skipBtn.gameObject.SetActive(false);

        // ガチャスペシャルエフェクト停止
        _gachaKaizinCardUiCtrl.Deactivate();
        _serialGachaKaizinCardUiCtrl.Deactivate();
        _serialPremiumVerifyUiCtrl.Deactivate();

        //カード演出用のコライダーの無効化
        _bindTexture.gameObject.SetActive(false);

        _gachaKaizinCardDataCvList = null;
        ClientViewConst._soundMgrCtrl.PlayBgmAndStopPrevBgm("bgm_main1", true);

        CvEventMgr.SendUpdateTopMenuUiEvent(null);

        RbResources.Instance.UnloadUnusedAssets();
    }

    public void HandleSkipBtnScreen()
    {
        // Jumps whichever effect clone is found first. For gacha and gacha2 it jumps to 4 seconds
        // before the end, so a 10-second clip continues from 6. For gacha3 it jumps to the very
        // end.
        if (GameObject.Find("gacha(Clone)") != null)
        {
            GameObject.Find("gacha(Clone)").animation["gacha_ani"].time = GameObject.Find("gacha(Clone)").animation["gacha_ani"].length - 4;
        }
        else if (GameObject.Find("gacha2(Clone)") != null)
        {
            GameObject.Find("gacha2(Clone)").animation["gacha_ani"].time = GameObject.Find("gacha2(Clone)").animation["gacha_ani"].length - 4;
        }
        else if (GameObject.Find("gacha3(Clone)") != null)
        {
            GameObject.Find("gacha3(Clone)").animation["gacha3_ani"].time = GameObject.Find("gacha3(Clone)").animation["gacha3_ani"].length;
        }

        // Restores the full 455 by 830 trigger collider that the serial intro had shrunk to zero.
        _bindTexture.GetComponent<BoxCollider>().isTrigger = true;
        _bindTexture.GetComponent<BoxCollider>().size = new Vector3((float)455, (float)830, 1.0f);

        // セルガチャ演出のカード確認
        if (_serialGachaKaizinCardUiCtrl.IsActive() == true)
        {
            _serialGachaKaizinCardUiCtrl.Activate();
            _serialGachaKaizinCardUiCtrl.UpdateUi();
        }

        // スキップボタン表示
        if (_isActiveSerialGacha == true)
        {
            _skipBtn.gameObject.SetActive(true);
        }

        _skipBt_Screen.gameObject.SetActive(false);

        // Cancels every pending coroutine (Delay, SkipBtnDelay and GachaVoiceDelay), so a delayed
        // super-rare voice or bind-texture enable will not fire after a skip.
        StopAllCoroutines();
    }

    public void HandleSkipBtn()
    {
        // Deactivates both card effect controllers together, because this handler does not know
        // which flow is running.
        _gachaSfxUiCtrl.Deactivate();
        _serialGachaSfxUiCtrl.Deactivate();
        _skipBtn.gameObject.SetActive(false);
        StopAllCoroutines();
    }

    public void HandleClickMoveEcShopBt()
    {
        // Opens the shop scene directly on its bank sub-screen.
        ShopSceneUiData data = new ShopSceneUiData(UiId.Shop_EmpireBankUi, null);
        CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.ShopSceneUi, data, null));
    }

    /// <summary>
    /// The serial flow's late step. After the wait it shows _skipBtn only for a serial draw, hides
    /// the screen skip and enables the full-size bind texture.
    /// </summary>
    private IEnumerator Delay(float time)
    {
        yield return new WaitForSeconds(time);
        if (_isActiveSerialGacha == true)
        {
            _skipBtn.gameObject.SetActive(true);
        }
        _skipBt_Screen.gameObject.SetActive(false);

        // 遷移中は反応しないように変更
        _bindTexture.GetComponent<BoxCollider>().isTrigger = true;
        _bindTexture.GetComponent<BoxCollider>().size = new Vector3((float)455, (float)830, 1.0f);
        _bindTexture.gameObject.SetActive(true);
    }

    /// <summary>
    /// Shows the screen skip after the wait, and _skipBtn too when a serial draw is running.
    /// </summary>
    private IEnumerator SkipBtnDelay(float time)
    {
        yield return new WaitForSeconds(time);
        if (_isActiveSerialGacha == true)
        {
            _skipBtn.gameObject.SetActive(true);
        }
        _skipBt_Screen.gameObject.SetActive(true);
    }

    private IEnumerator GachaVoiceDelay(float time)
    {
        yield return new WaitForSeconds(time);
        // Plays the first entry in gachaSuperRare for the leader's kaizin type, so that list must
        // have at least one element.
        AideDbData dbData = AideDbMgr.Instance.GetAideDataDb(leaderDbData.kaizinType);
        ClientViewConst._soundMgrCtrl.PlaySystemVoice(dbData.gachaSuperRare[0].soundDbId);
    }

    public override void DefaultButtonHandler(UiCtrl sender)
    {
        // Only the full-screen skip control is routed here; other senders are ignored.
        if (sender.Equals(_skipBt_Screen))
        {
            HandleSkipBtnScreen();
        }
    }

    // テスト用以外使用しないでください（マジックナンバーになるため
    protected override void InitForTest()
    {
        base.InitForTest();
        // Replaces the card request handler with a stub that at once answers with one fixed card.
        ClCvEventMgr.HandleReqGachaKaizinCardEvent = delegate(System.EventArgs eventAgs) {
            ClCvEventMgr.SendResGachaKaizinCardEvent(new ClCvEventMgr.ResGachaKaizinCardEventArgs(
                                                        new KaizinCardDataCv(1, 11000001, false, null, 0, 0, 0, 0, false, SupporterType.None, null, KaizinCardLockType.None)));
        };

        // Calls Init and then ActivateAndUpdateAfterMove, the same order used when the screen is
        // opened, so the test starts from the same setup.
        Init();
        ActivateAndUpdateAfterMove(null);
    }
}
