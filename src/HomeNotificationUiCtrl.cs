using System;

/// <summary>
/// The badges of the home screen, each over the button of its type, with the counts that the
/// unread counter keeps (from the agit status). They are drawn again whenever the counts change.
/// Its init data (the leader and the home screen) is not needed to draw them.
/// </summary>
public class HomeNotificationUiCtrl : UiCtrl
{
	public HomeNotificationIconUiCtrl[] _notificationIconList = null;

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);

		foreach (HomeNotificationIconUiCtrl notificationIcon in _notificationIconList)
		{
			notificationIcon._homeNotificationUiCtrl = this;
			notificationIcon.Init();
			notificationIcon.UpdateUi(0);
		}
	}

	protected override void InitEventHandler()
	{
		base.InitEventHandler();
		CvEventMgr.HandleUpdateUnreadCountEvent += HandleUpdateUnreadCountEvent;
	}

	protected override void UninitEventHandler()
	{
		CvEventMgr.HandleUpdateUnreadCountEvent -= HandleUpdateUnreadCountEvent;
		base.UninitEventHandler();
	}

	public void UpdateUi()
	{
		UnreadCountMgr unreadCountMgr = GetRootUiCtrl()._unreadCountMgr;
		foreach (HomeNotificationIconUiCtrl notificationIcon in _notificationIconList)
		{
			notificationIcon.UpdateUi(unreadCountMgr.GetUnreadCount(notificationIcon._type));
		}
	}

	/// <summary>
	/// A count that comes on its own (a push), for the badge of that type.
	/// </summary>
	public void ActivateNotificationIcon(HomeNotificationType type, int count)
	{
		foreach (HomeNotificationIconUiCtrl notificationIcon in _notificationIconList)
		{
			if (notificationIcon._type == type)
			{
				notificationIcon.UpdateUi(count);
			}
		}
	}

	void HandleUpdateUnreadCountEvent(EventArgs eventArgs)
	{
		UpdateUi();
	}
}
