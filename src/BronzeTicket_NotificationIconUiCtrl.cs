/*
 * Home notification icon that, when clicked, plays the "menu_open" sound and sends a move event to
 * the gacha scene.
 */
using UnityEngine;

/// <summary>
/// BronzeTicket_NotificationIconUiCtrl
/// </summary>
public class BronzeTicket_NotificationIconUiCtrl : HomeNotificationIconUiCtrl
{
    //==================================
    // public method (UiCtrl override)
    //==================================

    public override void Init(IUiInitData initData = null)
    {
        base.Init(initData);
    }

    //==================================
    // event handler
    //==================================

    protected override void OnClick()
    {
        ClientViewConst._soundMgrCtrl.OneShotPlay("menu_open");

        // The scene data names Gacha_EventGachaUi as the sub-UI to show inside GachaSceneUi, so
        // the click opens the scene on the event gacha page.
        GachaSceneUiData gachaSceneUiData
            = new GachaSceneUiData(
                UiId.Gacha_EventGachaUi,
                null);

        CvEventMgr.SendMoveUiEvent(
            this,
            new CvEventMgr.MoveUiEventArgs(
                UiId.GachaSceneUi,
                gachaSceneUiData,
                null));
    }

}
