using System;
using UnityEngine;

/// <summary>
/// The unread counts (gifts, raids, quest rewards, messages) behind the logged-in screens'
/// badges, from the agit status: each time one comes, the counts are kept and the badges told
/// (CvEventMgr.SendUpdateUnreadCountEvent).
/// </summary>
public class UnreadCountMgr : MonoBehaviour
{
	private int _giftCount = 0;
	private int _raidCount = 0;
	private int _questRewardCount = 0;
	private int _msgCount = 0;

	public void Init()
	{
	}

	// Called after each screen move, for the screen moved to.
	public void CheckUnreadCount(UiId uiId)
	{
	}

	/// <summary>
	/// Gifts count with the event gifts, quest rewards with the event quests' rewards; the
	/// messages are those that the server lists as unread.
	/// </summary>
	public void HandleResAgitStatusEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ResAgitStatusEventArgs args = eventArgs as ClCvEventMgr.ResAgitStatusEventArgs;
		if (args == null)
		{
			return;
		}

		_giftCount = args._giftsCount + args._eventGiftsCount;
		_raidCount = args._raidCount;
		_questRewardCount = args._dailyQuestRewardCnt + args._eventQuestRewardCnt;
		_msgCount = args.GetMsgSentTimeList().Count;

		CvEventMgr.SendUpdateUnreadCountEvent();
	}

	/// <summary>
	/// The card album's count of new cards has no source in this part of the program (the client
	/// logic keeps no cards), so only the badges are drawn again, from the counts kept.
	/// </summary>
	public void CheckCardAlbumAndUpdateUi()
	{
		CvEventMgr.SendUpdateUnreadCountEvent();
	}

	public int GetUnreadCount(HomeNotificationType type)
	{
		switch (type)
		{
		case HomeNotificationType.Gift:
			return _giftCount;
		case HomeNotificationType.Raid:
			return _raidCount;
		case HomeNotificationType.DailyQuest:
			return _questRewardCount;
		case HomeNotificationType.Msg:
			return _msgCount;
		}
		return 0;
	}
}
