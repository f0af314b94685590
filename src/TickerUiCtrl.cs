/*
 * Scrolls a set of labels leftwards across the screen, and refills each label with the next string
 * from a cyclic list once it has scrolled off the left edge. An update-ticker event rebuilds the
 * list: server strings come first, and they are kept across events. The table strings for the
 * event's UI id follow them. Rebuilding resets the label positions and sets the first texts, then
 * Update resumes scrolling.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TickerUiCtrl : UiCtrl
{
	public UILabel[] _noticeLbList;

	public Transform[] _noticeLbInitPosList;

	public float _noticeMoveSpeed;

	/// <summary>
	/// Index into _tickerStrList of the next string for a label that wraps around; it goes back to
	/// 0 on reaching the count.
	/// </summary>
	private int _nextNoticeIndex;

	private List<string> _tickerStrList = new List<string>();

	/// <summary>
	/// Kept between events; an event without a server list reuses the last one stored.
	/// </summary>
	private List<string> _serverTickerStrList = new List<string>();

	private void Update()
	{
		// With no strings, the labels stay where they are.
		if (this._tickerStrList.Count == 0)
		{
			return;
		}
		if (UICamera.mainCamera == null)
		{
			return;
		}
		Vector3 vector = UICamera.mainCamera.ViewportToWorldPoint(new Vector3(0f, 0f, 0f));
		Vector3 vector2 = UICamera.mainCamera.ViewportToWorldPoint(new Vector3(1f, 0f, 0f));
		// World x at 80% across the viewport, the leftmost start a wrapped label may take when it
		// follows its partner.
		Vector3 vector3 = UICamera.mainCamera.ViewportToWorldPoint(new Vector3(0.8f, 0f, 0f));
		float tickerLabelInterval = ClientViewConst._setting._tickerLabelInterval;
		for (int i = 0; i < this._noticeLbList.Length; i++)
		{
			UILabel uILabel = this._noticeLbList[i];
			// Label 0 follows label 1, and every other label follows label 0.
			UILabel uILabel2 = (i != 0) ? this._noticeLbList[0] : this._noticeLbList[1];
			Transform transform = uILabel.cachedTransform;
			Transform transform2 = uILabel2.cachedTransform;
			Vector3 position = transform.position;
			// Moves by a fixed amount each frame, not scaled by frame time.
			position.x -= this._noticeMoveSpeed * ClientViewConst._setting._tickerSpeed;
			Vector3 position2 = transform2.position;
			// Widths are in world units; position.x is treated as the left edge, so x plus width
			// is the right edge.
			float x = uILabel.relativeSize.x * transform.localScale.x;
			float x2 = uILabel2.relativeSize.x * transform2.localScale.x;
			// Wraps only when this label has fully left the screen and its partner's right edge is
			// left of the screen's right edge. If the partner's right edge is on screen, the label
			// starts one interval after it, but no further left than the 80% point. Otherwise it
			// starts one interval past the right edge. Example, with the screen spanning x -1 to 1
			// and interval 0.1: a partner ending at 0.2 gives max(0.3, 0.6) = 0.6, and a partner
			// ending at 0.7 gives 0.8.
			if (position.x + x < vector.x && position2.x + x2 < vector2.x)
			{
				if (vector.x < position2.x + x2 && position2.x + x2 < vector2.x)
				{
					position.x = position2.x + x2 + tickerLabelInterval;
					position.x = Mathf.Max(position.x, vector3.x);
				}
				else
				{
					position.x = vector2.x + tickerLabelInterval;
				}
				string text = this._tickerStrList[this._nextNoticeIndex];
				this._nextNoticeIndex++;
				if (this._nextNoticeIndex >= this._tickerStrList.Count)
				{
					this._nextNoticeIndex = 0;
				}
				uILabel.text = text;
			}
			uILabel.transform.position = position;
		}
	}

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);
	}

	protected override void InitEventHandler()
	{
		base.InitEventHandler();
		// Assigned with =, replacing any handler already in this static slot.
		CvEventMgr.HandleUpdateTickerUiEvent = new EventHandlerWithArgs(this.HandleUpdateTickerUiEvent);
	}

	protected override void UninitEventHandler()
	{
		base.UninitEventHandler();
	}

	public void UpdateUi()
	{
		for (int i = 0; i < this._noticeLbList.Length; i++)
		{
			UILabel uILabel = this._noticeLbList[i];
			// Label i gets string i modulo the count, and _nextNoticeIndex ends just past the last
			// string used. Example: two labels and three strings give the labels strings 0 and 1
			// and next index 2; with one string, both labels show it and the index is 0.
			int num = i % this._tickerStrList.Count;
			uILabel.text = this._tickerStrList[num];
			this._nextNoticeIndex = num + 1;
			if (this._nextNoticeIndex >= this._tickerStrList.Count)
			{
				this._nextNoticeIndex = 0;
			}
		}
	}

	public override void Reset()
	{
		base.Reset();
		this._nextNoticeIndex = 0;
		for (int i = 0; i < this._noticeLbList.Length; i++)
		{
			// Needs one init position per label, matched by index.
			this._noticeLbList[i].transform.position = this._noticeLbInitPosList[i].transform.position;
		}
	}

	private void HandleUpdateTickerUiEvent(EventArgs eventArgs)
	{
		CvEventMgr.UpdateTickerUiEventArgs updateTickerUiEventArgs = eventArgs as CvEventMgr.UpdateTickerUiEventArgs;
		// A null list leaves the stored server strings as they were; both paths then rebuild the
		// ticker.
		if (updateTickerUiEventArgs._serverTickerStrList != null)
		{
			this._serverTickerStrList.Clear();
			this._serverTickerStrList.AddRange(updateTickerUiEventArgs._serverTickerStrList);
			this.UpdateTickerMsgs(updateTickerUiEventArgs._uiId);
		}
		else
		{
			this.UpdateTickerMsgs(updateTickerUiEventArgs._uiId);
		}
	}

	private void UpdateTickerMsgs(UiId uiId)
	{
		// With no table strings for this UI id, the current ticker contents and positions are left
		// alone.
		if (TickerDbMgr.Instance.IsExistTickerStrList(uiId))
		{
			this._tickerStrList.Clear();
			TickerDbMgr.Instance.GetTickerStrList(uiId, this._tickerStrList);
			if (this._serverTickerStrList.Count > 0)
			{
				// Server strings go in front, so they are shown first after the reset.
				this._tickerStrList.InsertRange(0, this._serverTickerStrList);
			}
			this.Reset();
			this.UpdateUi();
		}
	}
}
