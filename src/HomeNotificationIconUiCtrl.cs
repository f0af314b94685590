/*
 * Base home notification icon. UpdateUi shows or hides a count badge, and OnClick routes by _type;
 * subclasses may replace that routing by overriding OnClick.
 */
using UnityEngine;

/// <summary>
/// HomeNotificationIconUiCtrl
/// </summary>
public class HomeNotificationIconUiCtrl : UiCtrl
{
    //==================================
    // public field
    //==================================
    public HomeNotificationType _type;
    public UILabel _countLb;
    public UISprite _countBgSp;

	public HomeNotificationUiCtrl _homeNotificationUiCtrl;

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

    protected virtual void OnClick()
    {
		// DailyQuest and Gift move to their own scenes and return early, and every other type
		// falls through to an "Under Construction" message popup.
		if (_type == HomeNotificationType.DailyQuest)
        {
            CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.DailyQuestSceneUi, null, null));
            return;
        }
        if (_type == HomeNotificationType.Gift)
        {
            CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.PresentSceneUi, null, null));
            return;
        }
		PopUpUiData popUpUiData = new MsgPopUpUiData(UiId.PopUpUi_Msg, "Under Construction");
        CvEventMgr.SendActivatePopUpEvent(new CvEventMgr.ActivatePopUpEventArgs(popUpUiData));
    }

    //==================================
    // public method
    //==================================
    public void UpdateUi(int notificationCount)
    {
		// Both badge parts are hidden first, so a count of zero or below leaves the badge hidden.
		// A count of 3 shows both parts with the label text "3".
		_countLb.enabled = false;
		_countBgSp.enabled = false;

        if (notificationCount > 0)
        {
			_countBgSp.enabled = true;
			_countLb.enabled = true;
			_countLb.text = notificationCount.ToString ();
        }
    }

}
