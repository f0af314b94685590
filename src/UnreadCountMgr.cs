using System;
using UnityEngine;

/// <summary>
/// The unread counts (gifts, raids, quest rewards) behind the logged-in screens' badges, from the
/// agit status. No screen before login shows any: until one does, there is nothing to count.
/// </summary>
public class UnreadCountMgr : MonoBehaviour
{
	public void Init()
	{
	}

	// Called after each screen move, for the screen moved to.
	public void CheckUnreadCount(UiId uiId)
	{
	}

	public void HandleResAgitStatusEvent(EventArgs eventArgs)
	{
	}
}
