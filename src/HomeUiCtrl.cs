using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using Entity;

/// <summary>
/// HomeUiCtrl.
/// </summary>
public class HomeUiCtrl : SceneUiCtrl
{
    public Animation _leaderAnimation;
    public GameObject _leaderUi;
    public GameObject _agitUi;
    public HomeNotificationUiCtrl _homeNotificationUiCtrl;
    public GameObject _shoptBtEventSp;
    public GameObject _DailyQuestBtEventSp;
    public CollectionEventUiCtrl _CollectionEventUiCtrl;
    public KaizinTypeBuffUiCtrl _KaizinTypeBuffUiCtrl;
    public PrefabSlot _AideNoticeUiPs;
    private AideNoticeUiCtrl _AideNoticeUiCtrl;

    public PrefabLoader _SpecialPackHomeIconBtUiPl;

    private List<GameObject> _specialPackHomeIconBtUiList = new List<GameObject>();
    private List<ECPackageProduct> _eCPackageProductList;

    //==================================
    // 
    //==================================

    private LeaderDataCv _leaderDataCv;

    //==================================
	// unity event function
	//==================================

	void Awake()
	{
        AwakeUi(UiId.HomeUi);
	}


    //==================================
	// function
	//==================================
    public override void Init(IUiInitData initData = null)
    {
        base.Init(initData);

        _leaderDataCv = ClCvCommonInterface.Instance._clCtrl.GetLeaderDataCv();

        _homeNotificationUiCtrl.Init(new HomeNotificationUiInitData(_leaderDataCv, this));

        // new version.
        _AideNoticeUiCtrl = _AideNoticeUiPs._go.GetComponent<AideNoticeUiCtrl>();
        _AideNoticeUiCtrl.Init(null);
    }

    public override void Uninit()
    {
        _homeNotificationUiCtrl.Uninit();

        base.Uninit();
    }

    protected override void InitEventHandler()
    {
        base.InitEventHandler();

        CvEventMgr.HandlePushEvent += HandlePushEvent;
        ClCvEventMgr.HandleInputCodeEvent += HandleInputCodeEvent;
        CvEventMgr.HandleUpdateSpecialPackHomeIconBtEvent += HandleUpdateSpecialPackHomeIconBtEvent;
    }

    protected override void UninitEventHandler()
    {
        CvEventMgr.HandlePushEvent -= HandlePushEvent;
        ClCvEventMgr.HandleInputCodeEvent -= HandleInputCodeEvent;
        CvEventMgr.HandleUpdateSpecialPackHomeIconBtEvent -= HandleUpdateSpecialPackHomeIconBtEvent;

        base.UninitEventHandler();
    }

    public override void Activate()
    {
        HandleLaunchWebEvent(null);

        base.Activate();

        _leaderUi.GetComponent<LeaderUiCtrl>().Activate();
        _agitUi.GetComponent<AgitUiCtrl>().Activate();

        if (!GetRootUiCtrl()._hasShownRalratiaBannerHomeUi)
        {
            if (ClientConstDataMgr.Instance._marketType == MarketType.Tstore)
            {
                UnityToAndroid.showNewsBanner(true, ClientViewConst._data.RalratiaBannerFullNormalTstore);
            }
            else
            {
                UnityToAndroid.showNewsBanner(true, ClientViewConst._data.RalratiaBannerNormalGoogle);
            }
            GetRootUiCtrl()._hasShownRalratiaBannerHomeUi = true;
        }

        CvEventMgr.SendReqAndroidShopInitEvent(null, null);

    }

    public override void ActivateAndUpdateAfterMove(IUiData uiData)
    {
        base.ActivateAndUpdateAfterMove(uiData);

        GetSceneEventUiCtrl().NotifyHomeUiActivate_Post();

        _leaderUi.GetComponent<LeaderUiCtrl>().UpdateUi(_leaderDataCv);
        _homeNotificationUiCtrl.UpdateUi();
        if (_leaderAnimation != null)
        {
            _leaderAnimation.Play();
        }

        if (ClCvCommonInterface.Instance._clCtrl.IsExistEvent(1))  // 1 수집형 이벤트
        {
            _CollectionEventUiCtrl.ActivateAndUpdateUi();
        }
        else
        {
            _CollectionEventUiCtrl.Deactivate();
        }

        if (ClCvCommonInterface.Instance._clCtrl.IsPeriodKaizinTypeBuff()) // 카이젠 속성 강화 날짜 이면 활성화
        {
            _KaizinTypeBuffUiCtrl.ActivateAndUpdateUi();
        }
        else
        {
            _KaizinTypeBuffUiCtrl.Deactivate();
        }

        if (ClientConstDataMgr.Instance._marketType == MarketType.MyCard && ClCvCommonInterface._rootUiCtrl._CheckBuyCacheMyCardResult != null)
        {
            ActivateMyCardInfo();
        }

        AideNoticeUiData data = new AideNoticeUiData(false, false, false, false);
        ActivateAideNoticeMsg(data);
    }

    public void UpdateUi()
    {
    }

    public override void Deactivate()
    {
        _leaderUi.GetComponent<LeaderUiCtrl>().Deactivate();

        base.Deactivate();
    }

    public override void Reset()
    {
        base.Reset();
    }

    protected override void HandleEscapeKeyEvent()
    {
        base.HandleEscapeKeyEvent();

        if (GameWebLauncher.Instance.isWebLoaded)
        {
            return; // the open web page takes the back key
        }
        else if (ClientConstDataMgr.Instance._marketType == MarketType.Tstore)
        {
            if (UnityToAndroid.isNewsBannerVisible(ClientViewConst._data.RalratiaBannerFullNormalTstore))
            {
                UnityToAndroid.showNewsBanner(false, ClientViewConst._data.RalratiaBannerFullNormalTstore);
                return; // 열린 배너를 닫는 처리만 한다.
            }
        }
        else if (UnityToAndroid.isNewsBannerVisible(ClientViewConst._data.RalratiaBannerNormalGoogle))
        {
            UnityToAndroid.showNewsBanner(false, ClientViewConst._data.RalratiaBannerNormalGoogle);
            return; // 열린 배너를 닫는 처리만 한다.
        }

        if (!GetRootUiCtrl()._isGameExitPopup && GetRootUiCtrl().CanMoveUiByEscapeKey())
        {
            var popupData = new GameExitUiData();
            CvEventMgr.SendActivateQueuedPopUpUiEvent(
                new CvEventMgr.ActivateQueuedPopUpUiEventArgs(
                    popupData,
                    null));
        }

    }

    public void HandleClickStatusBt()
    {
    }

    private void HandleLaunchWebEvent(EventArgs eventArgs)
    {
        ClCvEventMgr.SendReqCanViewWebNoticeEvent(
            new EventHandlerWithArgs(
                resArgs =>
                {
                    var resCanViewArgs = resArgs as ClCvEventMgr.ResCanViewWebNoticeEventArgs;
                    if (resCanViewArgs._canView)
                    {
                        string url = ClCvCommonInterface.Instance._clCtrl.GetEventWebUrl();
                        GameWebLauncher.Instance.OpenWeb(
                            url,
                            new WebLauncher.WebCloseCallback(() =>
                            {
                                CheckDailyRewardEvent();
                            }));
                    }
                    else
                    {
                        CheckDailyRewardEvent();
                    }
                }));
    }

    private void CheckDailyRewardEvent()
    {
        var rootUiCtrl = _parentUiCtrl as RootUiCtrl;
        if (rootUiCtrl != null)
        {
            if (rootUiCtrl._oldChildUiId == UiId.TitleSceneUi || rootUiCtrl._oldChildUiId == UiId.LogInSceneUi)
            {
                GetRootUiCtrl()._unreadCountMgr.CheckCardAlbumAndUpdateUi();
                if (ClCvCommonInterface.Instance._clCtrl.IsItemShopEvent() || ClCvCommonInterface.Instance._clCtrl.IsEcShopEvent())
                {
                    _shoptBtEventSp.SetActive(true);
                }
                else
                {
                    _shoptBtEventSp.SetActive(false);
                }

                if (ClCvCommonInterface.Instance._clCtrl.IsDailyQuestEvent() > -1)
                {
                    _DailyQuestBtEventSp.SetActive(true);
                }
                else
                {
                    _DailyQuestBtEventSp.SetActive(false);
                }

                HandleDailyRewardEvent();
                UpdateSpecialPackHomeIconBtPl();
            }
            else
            {
                UpdateAgitStatusAndHandleDailyRewardEvent();
            }
        }
        else
        {
#if UNITY_EDITOR
            Debugger.LogError("rootUiCtrl == null");
#endif
        }
    }
    private void UpdateAgitStatusAndHandleDailyRewardEvent()
    {
        ClCvEventMgr.SendReqAgitStatusEvent(
            null,
            new EventHandlerWithArgs(
                HandleResAgitStatusEvent));
    }

    private void HandleInputCodeEvent(EventArgs eventArgs)
    {
        ClCvEventMgr.SendReqAgitStatusEvent(
            null,
            new EventHandlerWithArgs(
                HandleResAgitStatusEvent));
    }

    private void HandleUpdateSpecialPackHomeIconBtEvent(EventArgs eventArgs)
    {
        CvEventMgr.SendMoveUiEvent(
                this,
               new CvEventMgr.MoveUiEventArgs(
                   UiId.HomeUi, 
                   null, 
                   null));
    }

    private void HandleResAgitStatusEvent(EventArgs eventArgs)
    {
        if (ClCvCommonInterface.Instance._clCtrl.IsItemShopEvent() || ClCvCommonInterface.Instance._clCtrl.IsEcShopEvent())
        {
            _shoptBtEventSp.SetActive(true);
        }
        else
        {
            _shoptBtEventSp.SetActive(false);
        }

        if (ClCvCommonInterface.Instance._clCtrl.IsDailyQuestEvent() > -1)
        {
            _DailyQuestBtEventSp.SetActive(true);
        }
        else
        {
            _DailyQuestBtEventSp.SetActive(false);
        }

        GetRootUiCtrl()._unreadCountMgr.HandleResAgitStatusEvent(eventArgs);
        HandleDailyRewardEvent();
        UpdateSpecialPackHomeIconBtPl();
    }

    private void HandleDailyRewardEvent()
    {

        var clCtrl = ClCvCommonInterface.Instance._clCtrl;

        DateTime lastViewedTimeDaily = SaveMgr.LoadLastViewedTimeDailyRewardUi();
        DateTime nowTime = TimeMgr.GetCurServerDateTime();
        TimeSpan distDaysLastView = nowTime.Date - lastViewedTimeDaily.Date;

        AttendCalendar dailyStamp = clCtrl.GetAttendCalendar();
        if (distDaysLastView.Days >= 1 && dailyStamp != null)
        {
            // 일일출석부 출력
            bool isEndUpdate = true;
            AchievementUiData achievementUiData
                = new AchievementUiData(
                    UiId.PopUpUi_AchievementUi,
                    isEndUpdate,
                    new DailyStampUiData(dailyStamp),
                    new CallbackType(OpenAideNoticePopup)
                    );

            CvEventMgr.SendActivateQueuedPopUpUiEvent(
                new CvEventMgr.ActivateQueuedPopUpUiEventArgs(
                    achievementUiData,
                    null));

            SaveMgr.SaveLastViewedTimeDailyRewardUi(nowTime);
        }
        else
        {
            OpenAideNoticePopup();
        }

    }

    private void OpenAideNoticePopup()
    {
        GetSceneEventUiCtrl().HandleActivateUiEvent(UiId.HomeUi);

        if (ClCvCommonInterface._sceneEvtUiCtrl.IsDoingSceneEvent(false))
        {
            return;
        }

        if (!this.GetRootUiCtrl()._isFirstLogin)
        {
            return;
        }

        ClCvEventMgr.SendReqLoginPopUpCvEvent(new EventHandlerWithArgs(HandleResLoginPopUpCvEvent), null);
    }

    private void HandleResLoginPopUpCvEvent(EventArgs eventArgs)
    {
        ClCvEventMgr.ResLoginPopUpCvEventArgs resLoginData = eventArgs as ClCvEventMgr.ResLoginPopUpCvEventArgs;
        AideNoticeUiData data = new AideNoticeUiData(false, resLoginData._dayConnect, false, false);
        ActivateAideNoticeMsg(data);

        this.GetRootUiCtrl()._isFirstLogin = false;
    }

    public void HandlePushEvent(object eventSender, EventArgs eventArgs)
    {
        int raidCount = ClCvCommonInterface.Instance._clCtrl.GetRaidCount();
        if (raidCount > 0)
        {
            _homeNotificationUiCtrl.ActivateNotificationIcon(
                HomeNotificationType.Raid,
                raidCount);
        }
    }

    public void HandleClickShopBt()
    {
        var shopSceneUiData = new ShopSceneUiData(UiId.Shop_ItemUi, new ShopItemUiData(ShopItemCategoryView.RecommandView));

        CvEventMgr.SendMoveUiEvent(
            this,
            new CvEventMgr.MoveUiEventArgs(
                UiId.ShopSceneUi,
                shopSceneUiData,
                null));
    }

    void UpdateSpecialPackHomeIconBtPl(EventArgs eventArgs = null)
    {
        _eCPackageProductList = ClCvCommonInterface.Instance._clCtrl._clientLogic._eCPackageProduct;

        if (_eCPackageProductList != null)
        {
            _SpecialPackHomeIconBtUiPl.GetGoList(_eCPackageProductList.Count, _specialPackHomeIconBtUiList);

            for (int i = 0; i < _specialPackHomeIconBtUiList.Count; ++i)
            {
                SpecialPackHomeIconBtInitData initData = new SpecialPackHomeIconBtInitData(this, i, _eCPackageProductList[i].icon);
                var ectrl = _specialPackHomeIconBtUiList[i].GetComponent<SpecialPackHomeIconBtUiCtrl>();
                ectrl.Init(initData);
                ectrl.UpdateUi();
            }
        }
        else
        {
            _SpecialPackHomeIconBtUiPl.gameObject.SetActive(false);
        }
    }

    public void HandleClickSpecialPackBt(int index)
    {
        SpecialPackInfoPopUpUiData data = new SpecialPackInfoPopUpUiData(_eCPackageProductList[index]);

        CvEventMgr.SendActivateQueuedPopUpUiEvent(
            new CvEventMgr.ActivateQueuedPopUpUiEventArgs(
                data,
                null));
    }

    private void ActivateMyCardInfo()
    {
        var result = ClCvCommonInterface._rootUiCtrl._CheckBuyCacheMyCardResult;
        if (result.error == 2)
            return;

        string msg = string.Empty;
        if (result.error == 0 && result.buyCnt > 0)
        {
            msg = CapDbMgr.GetCap(
                "mycard_buy_success",
                result.buyCnt);
        }
        else if (result.error == 3)
        {
            msg = CapDbMgr.GetCap(
                "mycard_buy_fail");
        }
        else if (result.error == 1)
        {
            //nop.
        }

        ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(msg);
    }

    public void ActivateAideNoticeMsg(AideNoticeUiData noticeData)
    {
        if (_AideNoticeUiCtrl != null)
        {
            _AideNoticeUiCtrl.UpdateUi(noticeData);
        }
    }

    protected override void InitForTest()
    {
        base.InitForTest();

        Init();
        ActivateAndUpdateAfterMove(null);
    }




}   // HomeUiCtrl
