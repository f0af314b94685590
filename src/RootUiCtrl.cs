/*
 * Acts as the root scene controller for the app's UI. Awake registers it in ClCvCommonInterface.
 * Start runs InstantiateInitialUi, which creates the pop-up and bundle-download UIs first. It then
 * waits for SetBundleSimpleInfo and the bundle load before it creates the scene-event, push,
 * top-menu and bottom-menu UIs. Init reads those four entries from _uiCtrlDic, so it depends on
 * that coroutine having finished, which _initialUiInstantiated reports. Global events are routed
 * into MoveUi, which ignores requests while _isLoadingSceneUi is set; OnStartMoveUi sets the flag
 * and EndMoveUi clears it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;


public class RootUiCtrl : SceneUiCtrl
{
    public Transform rootAnchorTransform = null;
    public GameObject _bundleDownloadUiSlot = null;
    public GameObject _pushMsgUiSlot = null;
    /// <summary>
    /// IsActivePopUpUi searches this slot's children for the PopUpUiManager.
    /// </summary>
    public GameObject _popUpUiSlot = null;
    public GameObject _sceneEventUiSlot = null;
    public GameObject _topBottomMenuUiSlot = null;
    /// <summary>
    /// Default parent in SetParent when no parent is given; IsLoadedUiSlot inspects the scene
    /// controller under it.
    /// </summary>
    public GameObject _uiSlot = null;
    public Camera _mainCamera = null;
    public UITexture _appBgTx = null;
    public UITexture _loadingBackTx = null;
    /// <summary>
    /// Overlay shown during scene moves: Awake hides it, SceneUiCtrl.OnStartMoveUi shows it and
    /// OnEndMoveUi hides it again.
    /// </summary>
    public UISprite _sceneChangeScreenSp = null;

    [HideInInspector]
    public TopMenuUiCtrl _topMenuUiCtrl = null;
    [HideInInspector]
    public BottomMenuUiCtrl _bottomMenuUiCtrl = null;

    public bool _isGameExitPopup { get; set; }
    

    private string _playerName = null;
    public bool _hasShownRalratiaBannerHomeUi = false;

    private SceneEventUiNewCtrl _sceneEvtUiCtrl = null;

    public Entity.CheckBuyCacheMyCardResult _CheckBuyCacheMyCardResult = null;

    /// <summary>
    /// Becomes true only at the end of InstantiateInitialUi, once both menu controllers are cached.
    /// </summary>
    [HideInInspector]
    public bool _initialUiInstantiated = false;

    public bool _isFirstLogin = true;

    /// <summary>
    /// Written by SceneUiCtrl.OnStartMoveUi: false when the root itself moves, true when a sub
    /// scene moves. While it is true, the root's finishing callback skips OnEndMoveUi.
    /// </summary>
    public bool _isLoadingSubUi = false;

    [HideInInspector]
    public UnreadCountMgr _unreadCountMgr = null;
    [HideInInspector]
    public InviteScene_Native_Plugin _inviteScenePlugin = null;

    /// <summary>
    /// InstantiateInitialUi keeps waiting while this is true; Start clears it before it starts that
    /// coroutine.
    /// </summary>
    [HideInInspector]
    public bool _isWaitForSplashLoading = true;
    /// <summary>
    /// Set by SceneUiCtrl.OnStartMoveUi whenever the root moves; HandleChangeLangTypeEvent reads
    /// it.
    /// </summary>
    [HideInInspector]
    public UiId _curSceneUiId = UiId.InvalidId;
    /// <summary>
    /// Both values are filled by SetBundleSimpleInfo; InstantiateInitialUi polls _bundleUrl until
    /// it is non-empty.
    /// </summary>
    private int _bundleVersion = 0;
    private string _bundleUrl = null;

    public static float DEFAULT_ASPECT_RATIO = 1.7777778f; //(16f / 9f);
    public static float DEFAULT_UI_SCREEN_WIDTH = 640;
    public static float DEFAULT_UI_SCREEN_HEIGHT = 960;
    
    /// <summary>
    /// Move guard, true from OnStartMoveUi until EndMoveUi.
    /// </summary>
    public bool _isLoadingSceneUi = false;

    /// <summary>
    /// A non-empty URL passed here releases the wait loop in InstantiateInitialUi.
    /// </summary>
    public void SetBundleSimpleInfo(int bundleVersion, string bundleUrl)
    {
        this._bundleVersion = bundleVersion;
        this._bundleUrl = bundleUrl;
    }

    void Awake()
    {
        // Registers under RootUi and then publishes itself as the global root reference.
        AwakeUi(UiId.RootUi);

        ClCvCommonInterface._rootUiCtrl = this;
        _sceneChangeScreenSp.enabled = false;
        
    }

    IEnumerator InstantiateInitialUi()
    {        
        // Waits 0.1 s before creating the first UIs.
        yield return new WaitForSeconds(0.1f);
        InstantiateUi(UiId.PopUpUi, _popUpUiSlot);
        InstantiateUi(UiId.BundleDownloadUi, _bundleDownloadUiSlot);

        // The pop-up UI is initialised first. The bundle-download UI then receives this controller
        // as its init data and is shown while the download runs.
        _uiCtrlDic[UiId.PopUpUi].Init();
        BundleDownloadUiInitData initData = new BundleDownloadUiInitData(this);
        _uiCtrlDic[UiId.BundleDownloadUi].Init(initData);
        _uiCtrlDic[UiId.BundleDownloadUi].Activate();

        // The loop below blocks until SetBundleSimpleInfo supplies a non-empty URL.
        ClCvEventMgr.SendCheckVersionEvent();

        while (string.IsNullOrEmpty(_bundleUrl))
        {
            yield return null;
        }

        BundleCachingLoader.Instance.DownloadStart(_bundleVersion, _bundleUrl);

        // Waits while bundles are in use but not yet loaded, or while the splash flag is still
        // set. When useBundle is false, only the splash flag matters.
        while ((RbResources.Instance.useBundle && !RbResources.Instance.bundleLoaded) || _isWaitForSplashLoading)
        {
            yield return null;
        }

        Application.targetFrameRate = 30;

        InstantiateUi(UiId.SceneEventUi, _sceneEventUiSlot);
        InstantiateUi(UiId.PushMsgUi, _pushMsgUiSlot);
        // Both menus are placed in the same slot.
        InstantiateUi(UiId.TopMenuUi, _topBottomMenuUiSlot);
        InstantiateUi(UiId.BottomMenuUi, _topBottomMenuUiSlot);
        _topMenuUiCtrl = _uiCtrlDic[UiId.TopMenuUi] as TopMenuUiCtrl;
        _bottomMenuUiCtrl = _uiCtrlDic[UiId.BottomMenuUi] as BottomMenuUiCtrl;

        _initialUiInstantiated = true;

        // The push UI starts hidden; HandlePushEvent re-activates it with each message.
        _uiCtrlDic[UiId.PushMsgUi].Deactivate();
    }

    public static float CalcScreenAspectRatioModifier()
    {
        // Divides height by width, so the result is 1.0 when the screen is exactly 16:9. Example:
        // 1080x1920 gives 1920/1080 = 1.7778 and a modifier of 1.0; 1080x2160 gives 2.0 and
        // 1.7778/2.0 ≈ 0.889.
        float screenAspectRatio = (float)Screen.height / (float)Screen.width;

        float ret = DEFAULT_ASPECT_RATIO / screenAspectRatio;
        return ret;
    }

    /// <summary>
    /// Waits the given number of seconds, then runs the same first-start sequence as Start.
    /// </summary>
    IEnumerator LogoSplashImage(float time)
    {
        yield return new WaitForSeconds(time);
        
        _isWaitForSplashLoading = false;
        if (SaveMgr.IsSavedAppFirstStart() == false)
        {
            // Plays the intro movie only on the first launch; saving the flag keeps it from
            // playing again.
            Handheld.PlayFullScreenMovie("IntroMovie.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
            SaveMgr.SaveAppFirstStartValue(1);
        }
        yield return StartCoroutine(InstantiateInitialUi());
    }

    IEnumerator Start()
    {
        RalratiaBinding.sendProfileData(RalratiaBinding.GVCHostType.AWC_Host);
        
        // When the debug setting hides the logo, the logo play time is set to zero.
        if (RbDebug._setting._isDebug && RbDebug._setting._ShowLogo == false)
        {
            ClientViewConst._setting._LogoPlayTime = 0.0f;
        }

        ClientConstDataMgr.Instance._curNationType = SaveMgr.LoadNationType();

        // Clearing the flag here means InstantiateInitialUi waits only on the bundle load.
        _isWaitForSplashLoading = false;
        UnityToAndroid.HideRalratiaLogo();
        if (SaveMgr.IsSavedAppFirstStart() == false)
        {
            Handheld.PlayFullScreenMovie("IntroMovie.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
            SaveMgr.SaveAppFirstStartValue(1);
        }
        yield return StartCoroutine(InstantiateInitialUi());
    }

	protected override void UpdateUiPerTick()
    {
        base.UpdateUiPerTick();
	}


    public void ApplyTopmostAnchorScale(Transform topmostAnchorTransform)
    {
        if (topmostAnchorTransform == null)
        {
            return;
        }
        
    }


    /// <summary>
    /// Runs base initialisation, then the four UIs created by InstantiateInitialUi. It also creates
    /// UnreadCountMgr and InviteScene_Native_Plugin as child GameObjects of this controller.
    /// </summary>
    public override void Init(IUiInitData initData = null) 
    {
        base.Init(initData);
        _uiCtrlDic[UiId.SceneEventUi].Init();
        _uiCtrlDic[UiId.PushMsgUi].Init();
        _uiCtrlDic[UiId.TopMenuUi].Init();
        _uiCtrlDic[UiId.BottomMenuUi].Init();

        GameObject unreadCountMgrGo = new GameObject("UnreadCountMgr");
        unreadCountMgrGo.transform.parent = this.transform;
        _unreadCountMgr = unreadCountMgrGo.AddComponent<UnreadCountMgr>();
        _unreadCountMgr.Init();

        GameObject inviteScenePluginGo = new GameObject("InviteScene_Native_Plugin");
        inviteScenePluginGo.transform.parent = this.transform;
        _inviteScenePlugin = inviteScenePluginGo.AddComponent<InviteScene_Native_Plugin>();

    }
    

    /// <summary>
    /// Handlers assigned with = replace any single handler already set. Only the two +=
    /// subscriptions are removed again in UninitEventHandler.
    /// </summary>
    protected override void InitEventHandler()
    {
        ClCvEventMgr.HandleMissionClearEvent = HandleMissionClearEvent;
        ClCvEventMgr.HandleUpdateAgitStatusEvent = HandleUpdateAgitStatusEvent;
        CvEventMgr.HandleMoveUiEvent += HandleMoveUiEvent;
        CvEventMgr.HandleReqPlayerNameEvent = HandleReqPlayerNameEvent;
        CvEventMgr.HandlePushEvent += HandlePushEvent;
        CvEventMgr.HandleChangeLangTypeEvent = HandleChangeLangTypeEvent;
        CvEventMgr.HandleWebToRootUiEvent = HandleWebToRootUiEvent;
        CvEventMgr.HandleAutoControlAccelTimeEvent = HandleAutoControlAccelTimeEvent;
        CvEventMgr.HandleSleepModeOffEvent = HandleSleepModeOffEvent;

    }
    
    protected override void UninitEventHandler()
    {
        base.UninitEventHandler();

        CvEventMgr.HandleMoveUiEvent -= HandleMoveUiEvent;
        CvEventMgr.HandlePushEvent -= HandlePushEvent;
    }

    public override void Activate()
    {
        base.Activate();

    }

    /// <summary>
    /// After the root is activated, it sends a move event for the UI id carried in RootUiData,
    /// which HandleMoveUiEvent turns into MoveUi.
    /// </summary>
    public override void ActivateAndUpdateAfterMove(IUiData uiData)
    {
        base.ActivateAndUpdateAfterMove(uiData);

        RootUiData rootUiData = uiData as RootUiData;
        CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(rootUiData._initUiId));
    }

    

    /// <summary>
    /// Attaches the child to parentGo, or to _uiSlot when parentGo is null.
    /// </summary>
    public override GameObject SetParent(GameObject parentGo, GameObject childGo, bool applyTopmostAnchorScale)
    {
        GameObject ret = null;

        if (parentGo != null)
        {
            childGo.transform.parent = parentGo.transform;
        }
        else
        {
            childGo.transform.parent = _uiSlot.transform;
        }

        
        return ret;
    }
    


    /// <summary>
    /// True only if a SceneUiCtrl under _uiSlot exists and reports IsLoaded.
    /// </summary>
    public bool IsLoadedUiSlot()
    {
        SceneUiCtrl sceneUiCtrl = _uiSlot.GetComponentInChildren<SceneUiCtrl>();
        if (sceneUiCtrl != null && sceneUiCtrl.IsLoaded())
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// An escape-key move is allowed only when no pop-up is active.
    /// </summary>
    public bool CanMoveUiByEscapeKey()
    {
        bool ret = false;
        if (IsActivePopUpUi() == false)
        {
            ret = true;
        }

        return ret;
    }

    public bool IsActivePopUpUi()
    {
        bool ret = false;
        PopUpUiManager popUpUiMgr = _popUpUiSlot.GetComponentInChildren<PopUpUiManager>();
        if (popUpUiMgr != null && popUpUiMgr.IsActivePopUp())
        {
            ret = true;
        }

        return ret;
    }

    public bool IsActivePopUpUi(UiId uiId)
    {
        bool ret = false;
        PopUpUiManager popUpUiMgr = _popUpUiSlot.GetComponentInChildren<PopUpUiManager>();
        if (popUpUiMgr != null && popUpUiMgr.IsActivePopUp(uiId))
        {
            ret = true;
        }

        return ret;
    }

    public void SleepModeOff(bool isSleepModeOff)
    {
        if (isSleepModeOff)
        {
            UnityToAndroid.SleepModeOff();
        }
        else
        {
            UnityToAndroid.SleepModeOn();
        }
    }

    void HandleMissionClearEvent(EventArgs eventArgs)
    {
        MoveUi(UiId.MissionSelectUi);
    }

    void HandleUpdateAgitStatusEvent(EventArgs eventArgs)
    {
        GetRootUiCtrl()._unreadCountMgr.HandleResAgitStatusEvent(eventArgs);
    }

    /// <summary>
    /// Moves to the requested UI and then rechecks unread counts for that id; the recheck runs even
    /// if MoveUi ignored the request.
    /// </summary>
    void HandleMoveUiEvent(System.Object eventSender, EventArgs eventArgs)
    {
        CvEventMgr.MoveUiEventArgs convertedEventArgs = eventArgs as CvEventMgr.MoveUiEventArgs;
        
        MoveUi(convertedEventArgs._uiId, convertedEventArgs._uiData);
        _unreadCountMgr.CheckUnreadCount(convertedEventArgs._uiId);
    }



    /// <summary>
    /// If no name is cached, it asks ClCvEventMgr and relays the reply inside the callback;
    /// otherwise it answers at once with the cached _playerName.
    /// </summary>
    void HandleReqPlayerNameEvent(EventArgs eventArgs)
    {
        if (string.IsNullOrEmpty(_playerName))
        {
            ClCvEventMgr.SendReqPlayerNameEvent(null, (EventArgs args) => {
                ClCvEventMgr.ResPlayerNameEventArgs resPlayerNameEventArgs = args as ClCvEventMgr.ResPlayerNameEventArgs;
                CvEventMgr.SendResPlayerNameEvent(new CvEventMgr.ResPlayerNameEventArgs(resPlayerNameEventArgs._playerName));
            } );
        }
        else
        {
            CvEventMgr.SendResPlayerNameEvent(new CvEventMgr.ResPlayerNameEventArgs(_playerName));
        }
    }

  

    void HandlePushEvent(System.Object eventSender, EventArgs eventArgs)
    {
        PushMsgUiCtrl pushMsgUiCtrl = _uiCtrlDic[UiId.PushMsgUi] as PushMsgUiCtrl;
        CvEventMgr.PushEventArgs convertedEventArgs = eventArgs as CvEventMgr.PushEventArgs;

        pushMsgUiCtrl.ActivateAndUpdateUi(convertedEventArgs._pushMsg);
    }

    /// <summary>
    /// On the login and title scenes the event is ignored. Elsewhere it returns to HomeUi,
    /// re-activates the top menu, and puts the bottom menu through Deactivate and then Activate.
    /// </summary>
    void HandleChangeLangTypeEvent(EventArgs eventArgs)
    {
        if (_curSceneUiId == UiId.LogInSceneUi || _curSceneUiId == UiId.TitleSceneUi)
        {
        }
        else
        {
            CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.HomeUi));

            _topMenuUiCtrl.Activate();
            _bottomMenuUiCtrl.Deactivate();
            _bottomMenuUiCtrl.Activate();
        }
    }

    void HandleWebToRootUiEvent(EventArgs eventArgs)
    {
        CvEventMgr.WebToRootUiEventArgs convertedEventArgs = eventArgs as CvEventMgr.WebToRootUiEventArgs;

        // While the mission acquired-item pop-up is showing, the target goes to that pop-up
        // instead of causing a move.
        if(IsActivePopUpUi(UiId.PopUpUi_MissionAcquiredItemCal))
        {
            CvEventMgr.SendWebToMissionAcquiredItemCalUiEvent(new CvEventMgr.WebToMissionAcquiredItemCalUiEventArgs(convertedEventArgs._targetMoveUiId));
        }
        else
        {
            // Each enhance sub-UI id opens KaizinCardEnhanceSceneUi with its own numeric argument
            // (3, 2 or 1). Shop_ItemUi opens ShopSceneUi on the recommended item view. Any other
            // id is moved to directly.
            switch (convertedEventArgs._targetMoveUiId)
            {
                case UiId.KaizinCardEnhanceSceneUi_KaizinSkillEnhanceUi:
                    CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.KaizinCardEnhanceSceneUi, new KaizinCardEnhanceSceneUiData(null, 3)));
                    break;
                case UiId.KaizinCardEnhanceSceneUi_KaizinCardExtendLvUi:
                    CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.KaizinCardEnhanceSceneUi, new KaizinCardEnhanceSceneUiData(null, 2)));
                    break;
                case UiId.KaizinCardEnhanceSceneUi_KaizinCardEvolveUi:
                    CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.KaizinCardEnhanceSceneUi, new KaizinCardEnhanceSceneUiData(null, 1)));
                    break;
                case UiId.Shop_ItemUi:                    
                    ShopSceneUiData shopSceneUiData = new ShopSceneUiData(UiId.Shop_ItemUi, new ShopItemUiData(ShopItemCategoryView.RecommandView));
                    CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.ShopSceneUi, shopSceneUiData));
                    break;
                default:
                    CvEventMgr.SendMoveUiEvent(null, new CvEventMgr.MoveUiEventArgs(convertedEventArgs._targetMoveUiId));
                    break;
            }
        }
    }

    /// <summary>
    /// Accelerated mode applies the configured time scale; otherwise time runs at normal speed (1).
    /// </summary>
    void HandleAutoControlAccelTimeEvent(EventArgs eventArgs)
    {
        CvEventMgr.AutoControlAccelTimeEventArgs convertedEventArgs = eventArgs as CvEventMgr.AutoControlAccelTimeEventArgs;

        if (convertedEventArgs._isAccel)
        {
            Time.timeScale = ClientViewConst._setting._AutoControlTimeScale;
        }
        else
        {
            Time.timeScale = 1;
        }
    }

    void HandleSleepModeOffEvent(EventArgs eventArgs)
    {
        CvEventMgr.SleepModeOffEventArgs convertedEventArgs = eventArgs as CvEventMgr.SleepModeOffEventArgs;

        SleepModeOff(convertedEventArgs._isSleepModeOff);
    }

    /// <summary>
    /// Finds the controller in children on first use and caches it for later calls.
    /// </summary>
    public SceneEventUiNewCtrl GetSceneEventUiCtrlFromRoot()
    {
        if (_sceneEvtUiCtrl == null)
        {
            _sceneEvtUiCtrl = GetComponentInChildren<SceneEventUiNewCtrl>();
        }
        return _sceneEvtUiCtrl;
    }

    /// <summary>
    /// Requests made while a move is in progress are dropped, not queued.
    /// </summary>
    public override void MoveUi(UiId uiId, IUiData uiData = null)
    {
        if(_isLoadingSceneUi == true)
        {
            return;
        }

        base.MoveUi(uiId, uiData);
    }

    /// <summary>
    /// Sets the guard before the base work runs, so any MoveUi called during the move returns
    /// early.
    /// </summary>
    protected override void OnStartMoveUi(UiId uiId)
    {
        _isLoadingSceneUi = true;
        
        base.OnStartMoveUi(uiId);
    }

    /// <summary>
    /// Called from the finishing callback in SceneUiCtrl, which ends the guard period.
    /// </summary>
    protected override void EndMoveUi()
    {
        _isLoadingSceneUi = false;
        base.EndMoveUi();
    }
}

/// <summary>
/// Carries the UI id that the root moves to once it has been activated.
/// </summary>
public class RootUiData : IUiData
{
    public UiId _initUiId;

    public RootUiData(UiId initUiId)
    {
        _initUiId = initUiId;
    }
}
