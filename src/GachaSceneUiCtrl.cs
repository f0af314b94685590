/*
 * Runs the gacha scene: on entry it requests shop gacha info, then picks the child gacha screen to
 * open, checks the matching menu button and shows the market's news banner. Menu clicks come back
 * through HandleClickMenuBtEvent, which maps a menu index to a child UiId and moves to it. The
 * menu order used here is premium 0, kaizin type 1, event 2 and conspiracy 3. Deactivate hides the
 * banner shown on entry, and CheckAndHideNewsBanner lets other code hide it and learn whether it
 * was showing.
 */
using System;

using UnityEngine;


public class GachaSceneUiCtrl : SceneUiCtrl
{
    #region Public Variables

    public GachaMenuUiCtrl _gachaMenuUiCtrl;

    #endregion Public Variables

    #region Private Variables

    private bool isItemListNull;
    private GachaSceneUiData _gachaSceneUiData;
    /// <summary>
    /// Starts at -1 and holds the menu index chosen on the last entry into the scene.
    /// </summary>
    private int _currentMenuIndex = -1;

    #endregion Private Variables

    #region Life Cycle

    private void Awake()
    {
        AwakeUi(UiId.GachaSceneUi);
    }

    #endregion Life Cycle

    #region UiCtrl methods

    public override void Init(IUiInitData initData = null)
    {
        base.Init(initData);
    }

    protected override void InitEventHandler()
    {
        base.InitEventHandler();
    }

    public override void Uninit()
    {
        base.Uninit();
    }

    public override void Activate()
    {
        base.Activate();

        // deactivate all sub ui
        foreach (var uiCtrl in _uiCtrlDic.Values)
        {
            // Each child screen in _uiCtrlDic is hidden on activation, so only a screen later
            // opened through a menu choice is shown.
            uiCtrl.Deactivate();
        }
    }

    public override void ActivateAndUpdateAfterMove(IUiData uiData)
    {
        base.ActivateAndUpdateAfterMove(uiData);

        UiId uiId = UiId.InvalidId;

        // normal case : gacha scene and gacha sub scene act
        ClCvEventMgr.SendReqGetInfoEvent_ShopGachaUi(null, delegate(EventArgs eventArgs)
            {
                // Runs in the reply callback once the info request completes, so the menu and
                // banner wait for the shop data. When scene data is given, it picks the first
                // child screen.
                if (uiData != null)
                {
                    // With no scene data the conspiracy gacha screen is the default.
                    _gachaSceneUiData = uiData as GachaSceneUiData;
                    uiId = _gachaSceneUiData._initChildUiId;
                }
                else
                {
                    uiId = UiId.Gacha_ConspiracyGachaUi;
                }
                
                // Maps the child screen to its menu index; for example, Gacha_EventGachaUi gives
                // 2. Any other id leaves _currentMenuIndex at its previous value.
                switch(uiId)
                {
                    case UiId.Gacha_PremiumGachaUi:
                    {
                        _currentMenuIndex = 0;
                    }
                        break;

                    case UiId.Gacha_KaizinTypeGachaUi:
                    {
                        _currentMenuIndex = 1;
                    }
                        break;

                    case UiId.Gacha_EventGachaUi:
                    {
                        _currentMenuIndex = 2;
                    }
                        break;

                    case UiId.Gacha_ConspiracyGachaUi:
                    {
                        _currentMenuIndex = 3;
                    }
                        break;
                }

                _gachaMenuUiCtrl.SetChecked(_currentMenuIndex);

                // The Tstore market has its own banner id, and every other market uses the Google
                // one.
                if (ClientConstDataMgr.Instance._marketType == MarketType.Tstore)
                {
                    UnityToAndroid.showNewsBanner(true, (int)NewsBannerId.GachaScene_Tstore );
                }
                else
                {
                    UnityToAndroid.showNewsBanner(true, (int)NewsBannerId.GachaScene_Google );
                }
            }
        );
    }

    public override void Deactivate()
    {
        // Hides every news banner on leaving, since the scene shows a banner on entry.
        UnityToAndroid.hideAllNewsBanner();
        base.Deactivate();
    }

    protected override void UpdateUiPerTick()
    {
        base.UpdateUiPerTick();
    }

    public override void Reset()
    {
        base.Reset();
    }

    /// <summary>
    /// Returns true only when this market's gacha banner was visible and has just been hidden;
    /// otherwise nothing changes and it returns false.
    /// </summary>
    public static bool CheckAndHideNewsBanner()
    {
        bool isActive = false;
        if (ClientConstDataMgr.Instance._marketType == MarketType.Tstore)
        {
            if (UnityToAndroid.isNewsBannerVisible((int)NewsBannerId.GachaScene_Tstore))
            { 
                UnityToAndroid.showNewsBanner(false, (int)NewsBannerId.GachaScene_Tstore);
                isActive = true;
            }
        }
        else
        {
            if (UnityToAndroid.isNewsBannerVisible((int)NewsBannerId.GachaScene_Google))
            {
                UnityToAndroid.showNewsBanner(false, (int)NewsBannerId.GachaScene_Google);
                isActive = true;
            }
        }

        return isActive;
    }
    #endregion UiCtrl methods

    #region Event Handler

    private void HandleResRewardCpiEvent(EventArgs eventArgs)
    {
        var resRewardCpiEvArgs = eventArgs as ClCvEventMgr.ResRewardCpiEventArgs;

        // Fills the caption with the reward delta from the event args, then refreshes the top menu
        // and closes the connecting popup.
        var capStr = CapDbMgr.GetCap("reward_cpi", resRewardCpiEvArgs._delta);
        ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(capStr);
        CvEventMgr.SendUpdateTopMenuUiEvent(null);
        CvEventMgr.HandleDeactivateSceneConnectingPopUpUiEvent(null);
    }

    public void HandleClickMenuBtEvent(int menuIndex)
    {
        // An unknown index leaves targetUiId as UiId.InvalidId, and initData is always passed as
        // null.
        UiId targetUiId = UiId.InvalidId;
        IUiData initData = null;

        // set targetUiid and initdata
        switch (menuIndex)
        {
            case (int)GachaUiListIndex.PremiumGachaUi:
                {
                    targetUiId = UiId.Gacha_PremiumGachaUi;
                    break;
                }

            case (int)GachaUiListIndex.KaizinTypeGachaUi:
                {
                    targetUiId = UiId.Gacha_KaizinTypeGachaUi;
                    break;
                }

            case (int)GachaUiListIndex.EventGachaUi:
                {
                    targetUiId = UiId.Gacha_EventGachaUi;
                    break;
                }

            case (int)GachaUiListIndex.ConspiracyGachaUi:
                {
                    targetUiId = UiId.Gacha_ConspiracyGachaUi;
                    break;
                }
        }

        // move ui
        MoveUi(targetUiId, initData);
    }

    #endregion Event Handler
}
