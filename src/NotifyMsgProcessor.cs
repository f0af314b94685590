/*
 * Keeps one pending flag and one integer for each notification kind, and turns pending flags into
 * queued popups when UpdateNotifyMsg runs. Event handlers or direct calls raise the flags. Init
 * must fill the dictionary before any other method runs, since every method indexes it directly.
 * InitEventHandler hooks the two handlers that raise flags. UpdateNotifyMsg consumes the flags,
 * clearing each one as its message is shown. SkipNotifyMsg drops all pending flags without showing
 * anything.
 */
using System;
using System.Collections.Generic;

public class NotifyMsgProcessor
{
	/// <summary>
	/// State for one kind: _needInform marks a message waiting to be shown, and _value is the
	/// number put into its caption or reward popup.
	/// </summary>
	public class InformMsgData
	{
		public bool _needInform;

		public int _value;
	}

	/// <summary>
	/// Filled once by Init; looking up a kind that is not in it throws KeyNotFoundException.
	/// </summary>
	private Dictionary<NotifyMsgType, NotifyMsgProcessor.InformMsgData> _informMsgDic = new Dictionary<NotifyMsgType, NotifyMsgProcessor.InformMsgData>();

	public void Init()
	{
		// Adds one entry for each integer from AcquiredNewSecretTicket's value up to 8, cast to
		// NotifyMsgType. Calling Init twice throws ArgumentException, because Dictionary.Add
		// rejects duplicate keys.
		for (NotifyMsgType notifyMsgType = NotifyMsgType.AcquiredNewSecretTicket; (int)notifyMsgType < 9; notifyMsgType++)
		{
			this._informMsgDic.Add(notifyMsgType, new NotifyMsgProcessor.InformMsgData());
		}
	}

	public void InitEventHandler()
	{
		// Both are assigned with =, so each replaces any handler already stored in that static
		// slot rather than adding to it.
		ClCvEventMgr.HandleNotifyOpenNewAreaEvent = new EventHandlerWithArgs(this.HandleNotifyOpenNewAreaEvent);
		ClCvEventMgr.HandleNotifyMsgEvent = new EventHandlerWithArgs(this.HandleNotifyMsgEvent);
	}

	public void Uninit()
	{
	}

	private void HandleNotifyMsgEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.NotifyMsgEventArgs notifyMsgEventArgs = eventArgs as ClCvEventMgr.NotifyMsgEventArgs;
		// Sets both the flag and the value, so a second event of the same kind before the next
		// update overwrites the value; only the last value reaches the popup.
		NotifyMsgProcessor.InformMsgData informMsgData = this._informMsgDic[notifyMsgEventArgs._type];
		informMsgData._needInform = true;
		informMsgData._value = notifyMsgEventArgs._value;
	}

	public void SetNotifyMsg(NotifyMsgType notifyMsgType)
	{
		NotifyMsgProcessor.InformMsgData informMsgData = this._informMsgDic[notifyMsgType];
		// Raises the flag only; _value keeps whatever the last event stored, and that is what the
		// caption will show.
		informMsgData._needInform = true;
	}

	public void ClearNotifyMsg(NotifyMsgType notifyMsgType)
	{
		NotifyMsgProcessor.InformMsgData informMsgData = this._informMsgDic[notifyMsgType];
		informMsgData._needInform = false;
	}

	public bool NeedNotifymsg(NotifyMsgType notifyMsgType)
	{
		NotifyMsgProcessor.InformMsgData informMsgData = this._informMsgDic[notifyMsgType];
		return informMsgData._needInform;
	}

	public void SkipNotifyMsg()
	{
		// Clears every flag but leaves the values, so the next UpdateNotifyMsg shows nothing that
		// was pending.
		Dictionary<NotifyMsgType, NotifyMsgProcessor.InformMsgData>.Enumerator enumerator = this._informMsgDic.GetEnumerator();
		while (enumerator.MoveNext())
		{
			KeyValuePair<NotifyMsgType, NotifyMsgProcessor.InformMsgData> current = enumerator.Current;
			current.Value._needInform = false;
		}
	}

	public void UpdateNotifyMsg()
	{
		// Each block clears its flag before queueing the popup, so each raise is shown once.
		NotifyMsgProcessor.InformMsgData informMsgData = this._informMsgDic[NotifyMsgType.AcquiredNewSecretTicket];
		if (informMsgData._needInform)
		{
			informMsgData._needInform = false;
			string cap = CapDbMgr.GetCap("acquire_hirameki_ticket", new object[]
			{
				informMsgData._value
			});
			ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(cap, null, false);
			// Sent only when this notification fires, after its popup has been queued.
			CvEventMgr.SendUpdateHiramekiTicketEvent(null);
		}
		// The four area kinds share one popup per call, chosen in the order OpenNewArea,
		// NoAreaRemain, OpenNewStage, OpenNewMission. All four flags are cleared afterwards, so
		// lower kinds are dropped, not deferred. Example: with OpenNewStage and OpenNewMission
		// both set, only open_new_stage is shown and both flags end false.
		if (this._informMsgDic[NotifyMsgType.OpenNewArea]._needInform || this._informMsgDic[NotifyMsgType.OpenNewStage]._needInform || this._informMsgDic[NotifyMsgType.OpenNewMission]._needInform || this._informMsgDic[NotifyMsgType.NoAreaRemain]._needInform)
		{
			string text = string.Empty;
			if (this._informMsgDic[NotifyMsgType.OpenNewArea]._needInform)
			{
				text = CapDbMgr.GetCap("open_new_area", new object[0]);
				ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(text, null, false);
			}
			else if (this._informMsgDic[NotifyMsgType.NoAreaRemain]._needInform)
			{
				text = CapDbMgr.GetCap("no_area_remain", new object[0]);
				ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(text, null, false);
			}
			else if (this._informMsgDic[NotifyMsgType.OpenNewStage]._needInform)
			{
				text = CapDbMgr.GetCap("open_new_stage", new object[0]);
				ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(text, null, false);
			}
			else if (this._informMsgDic[NotifyMsgType.OpenNewMission]._needInform)
			{
				text = CapDbMgr.GetCap("open_new_mission", new object[0]);
				ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(text, null, false);
			}
			this._informMsgDic[NotifyMsgType.OpenNewArea]._needInform = false;
			this._informMsgDic[NotifyMsgType.OpenNewStage]._needInform = false;
			this._informMsgDic[NotifyMsgType.OpenNewMission]._needInform = false;
			this._informMsgDic[NotifyMsgType.NoAreaRemain]._needInform = false;
		}
		NotifyMsgProcessor.InformMsgData informMsgData2 = this._informMsgDic[NotifyMsgType.RewardCspByMissionCards];
		if (informMsgData2._needInform)
		{
			informMsgData2._needInform = false;
			// Both CSP reward kinds use this same caption key, each filling it with its own
			// _value.
			string cap = CapDbMgr.GetCap("acquired_mission_all_cards_and_reward_csp", new object[]
			{
				informMsgData2._value
			});
			ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(cap, null, false);
		}
		NotifyMsgProcessor.InformMsgData informMsgData3 = this._informMsgDic[NotifyMsgType.RewardCspToGiftBox];
		if (informMsgData3._needInform)
		{
			informMsgData3._needInform = false;
			string cap = CapDbMgr.GetCap("acquired_mission_all_cards_and_reward_csp", new object[]
			{
				informMsgData3._value
			});
			ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(cap, null, false);
		}
		NotifyMsgProcessor.InformMsgData informMsgData4 = this._informMsgDic[NotifyMsgType.CompleteBattleMissionRepeat];
		if (informMsgData4._needInform)
		{
			informMsgData4._needInform = false;
			string cap = CapDbMgr.GetCap("battle_mission_repeat_complete_reward", new object[0]);
			// This kind opens a reward confirm popup carrying _value and the caption, instead of a
			// plain caption popup.
			PopUpUiData defaultPopUpUiData = new TutorialRewardConfirmPopUpUiData(RewardConfirmUiType.CompleteBattleMissionRepeatReward, informMsgData4._value, cap);
			CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(defaultPopUpUiData, null));
		}
	}

	private void HandleNotifyOpenNewAreaEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.NotifyOpenNewAreaEventArgs notifyOpenNewAreaEventArgs = eventArgs as ClCvEventMgr.NotifyOpenNewAreaEventArgs;
		// An area id found in the area table raises OpenNewArea and one not found raises
		// NoAreaRemain; the next UpdateNotifyMsg shows whichever was raised.
		if (AreaDbMgr.Instance.IsExistAreaDbData(notifyOpenNewAreaEventArgs._areaDbId))
		{
			NotifyMsgProcessor.InformMsgData informMsgData = this._informMsgDic[NotifyMsgType.OpenNewArea];
			informMsgData._needInform = true;
		}
		else
		{
			NotifyMsgProcessor.InformMsgData informMsgData2 = this._informMsgDic[NotifyMsgType.NoAreaRemain];
			informMsgData2._needInform = true;
		}
	}
}
