/*
 * Shows the contact pop-up. The caption is formatted with the app version and device UUID. The
 * support and terms buttons appear only when the configured country is Korean. Other buttons copy
 * a customer-service code to the clipboard or open the support page. Both the code and the support
 * URL depend on the market type: None, GooglePlay and Tstore use the Android UUID, while AppStore
 * uses the RalratiaBinding UUID.
 */
using UnityEngine;

public class ContactPopUpUiCtrl : PopUpUiCtrl
{
    public UILabel _contactLb;
    public GameObject _gvSupportBt;
    public GameObject _gvTermsBt;

    
    void Awake()
    {
        AwakeUi(UiId.PopUpUi_ContactPopUpUi);
    }

    public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
    {
        base.ActivateAndUpdateUi(uiData, deactivateCb);

        var isActivate = false;
        // Any country other than Kor hides both buttons.
        if (ClientViewConst._setupData._country == CommonDefine.LangType.Kor)
        {
            isActivate = true;
        }

        NGUITools.SetActive(_gvSupportBt, isActivate);
        NGUITools.SetActive(_gvTermsBt, isActivate);
        // The "contact" caption is formatted with the app version as the first argument and the
        // UUID as the second.
        _contactLb.text = CapDbMgr.GetCap("contact", new object[]{ UnityToAndroid.getAppVersion(), UnityToAndroid.getUUID() });
    }

    public void HandleClickCancelBt()
    {        
        Deactivate();        
    }

    public void HandleClickGvTermsBt()
    {
        Application.OpenURL(ClientViewConst._urlData._gvTermsUrl);
    }

    public void HandleClickCopyCsCode()
    {
        // For a market type not listed below, the id stays empty and an empty string is passed to
        // the clipboard tool.
        string id = string.Empty;

        if (ClientConstDataMgr.Instance._marketType == MarketType.None || ClientConstDataMgr.Instance._marketType == MarketType.GooglePlay)
        {
            id = UnityToAndroid.getUUID();
        }
        else if (ClientConstDataMgr.Instance._marketType == MarketType.Tstore)
        {
            id = UnityToAndroid.getUUID();
        }
        else if (ClientConstDataMgr.Instance._marketType == MarketType.AppStore)
        {
            id = RalratiaBinding.getUUID();
        }

        // The clipboard tool copies only on Android; elsewhere it returns without copying, yet the
        // completion message below is still shown.
        AndroidClipboardTool tool = new AndroidClipboardTool();
        tool.SetClipBoard(id);

        var msg = CapDbMgr.GetCap("cscode_copy_complete");
        // A message pop-up that closes on touch, raised through the pop-up event rather than
        // opened directly.
        var activeMsgData = new MsgPopUpUiData(
            UiId.PopUpUi_Msg,
            msg,
            null,
            MsgPopUpUiType.CloseByTouch);

        CvEventMgr.SendActivatePopUpEvent(new CvEventMgr.ActivatePopUpEventArgs(activeMsgData));
    }

    public void HandleClickGvSupportBt()
    {
        string subUrl = string.Empty;

        // GvSupportData is a format string taking the UUID as the first argument and the market's
        // app key as the second.
        if (ClientConstDataMgr.Instance._marketType == MarketType.None || ClientConstDataMgr.Instance._marketType == MarketType.GooglePlay)
        {
            subUrl = string.Format(ClientViewConst._data.GvSupportData, UnityToAndroid.getUUID(), ClientViewConst._data.CpiAppkeyGoogle);
        }
        else if (ClientConstDataMgr.Instance._marketType == MarketType.Tstore)
        {
            subUrl = string.Format(ClientViewConst._data.GvSupportData, UnityToAndroid.getUUID(), ClientViewConst._data.CpiAppkeyTstore);
        }
        else if (ClientConstDataMgr.Instance._marketType == MarketType.AppStore)
        {
            subUrl = string.Format(ClientViewConst._data.GvSupportData, RalratiaBinding.getUUID(), ClientViewConst._data.CpiAppkeyApple);
        }
        
        // The final address is the support base URL followed directly by the formatted suffix,
        // with no separator added.
        Application.OpenURL(string.Format("{0}{1}", ClientViewConst._urlData._gvSupportUrl, subUrl));
    }

    /// <summary>
    /// The escape key closes this pop-up after the base handling.
    /// </summary>
    protected override void HandleEscapeKeyEvent()
    {
        base.HandleEscapeKeyEvent();
        Deactivate();
    }
}
