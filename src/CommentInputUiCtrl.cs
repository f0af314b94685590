/*
 * Pop-up for writing a comment to another player. Activation fills in the receiver name, the
 * length limit and the greeting text. When a point can still be earned today, it also shows the
 * time left until the point reset. Send checks the text with the curse filter; when CurseSearch
 * returns true, it fires the send event and closes at once. The later server response shows a
 * points message and refreshes the community news list when messages were deleted. OnInput redraws
 * the letter counter.
 */
using System;
using UnityEngine;

public class CommentInputUiCtrl : PopUpUiCtrl
{
	// Inspector Connect
	public UILabel	_receiverLeaderNameLb;
	public UILabel	_maxCommentLetterCountLb;
	
	public UIInput	_commentIn;
	public UILabel  _curCommentLetterCountLb;
	public UILabel  _conspiracyPointLb;	
	
	// Variables
	private CommentInputUiData _uiData;

	//==================================================================================================================
	// Unity Callbacks
	//==================================================================================================================
	
	private void Awake()
	{
		AwakeUi(UiId.PopUpUi_CommentInputPopUpUi);
	}
	
	//==================================================================================================================
	// UI Control
	//==================================================================================================================
	
	public override void Init()
	{
		base.Init();
		// The input limit and both count labels read the same MaxCommentLetterCount, so they stay
		// consistent.
		this._commentIn.maxChars = ClientViewConst._data.MaxCommentLetterCount;
	}

	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);
		this._uiData = uiData as CommentInputUiData;
		
		this.UpdateUi(this._uiData);
	}

	public void UpdateUi(CommentInputUiData uiData)
	{
		this._receiverLeaderNameLb.text = CapDbMgr.GetCap("receiver_leader_name", uiData._receiverLeaderName);
		this._maxCommentLetterCountLb.text = CapDbMgr.GetCap("comment_letter_count", ClientViewConst._data.MaxCommentLetterCount);
		this._commentIn.text = uiData._greetingMsg;
	
		NGUITools.SetActive(this._conspiracyPointLb.gameObject, uiData._getConspiracyPointToday);
		if (uiData._getConspiracyPointToday)
		{
			// Only the time of day is compared, so the reset is treated as a daily time. For
			// example, with the reset at 05:00 and the time now 03:30, the result is 1:30. With
			// the time now 22:00, the result is 23:59:59 - 22:00 + 5:00 = 6:59:59, shown as 6
			// hours 59 minutes.
			TimeSpan conspiracyPointResetTime = uiData._conspiracyPointResetDateTime.TimeOfDay;
			TimeSpan curTime = TimeMgr.GetCurServerDateTime().TimeOfDay;
			TimeSpan remainTime = TimeSpan.Zero;
			if (conspiracyPointResetTime > curTime)
				remainTime = conspiracyPointResetTime - curTime;
			else
			{
				DateTime maxDateTime = new DateTime(1, 1, 1, 23, 59, 59);
				TimeSpan maxTime = maxDateTime.TimeOfDay;
				remainTime = maxTime - curTime;
				remainTime += conspiracyPointResetTime;
			}			

			int conspiracyPoint = 20;
			this._conspiracyPointLb.text = CapDbMgr.GetCap("conspiracy_point_by_send_comment", remainTime.Hours, remainTime.Minutes, conspiracyPoint);
		}
		
		this.UpdateCurCommentLetterCount();
	}

	private void UpdateCurCommentLetterCount()
	{
		this._curCommentLetterCountLb.text = CapDbMgr.GetCap("string_slash_string_no_space", this._commentIn.text.Length, ClientViewConst._data.MaxCommentLetterCount);
	}
	
	public override void Reset()
	{
		base.Reset();
		
		// Clears any typed text left from the previous use.
		this._commentIn.text = string.Empty;
	}
	
	//==================================================================================================================
	// Event Handlers
	//==================================================================================================================
	
	protected override void HandleEscapeKeyEvent() 
	{ 
		base.HandleEscapeKeyEvent();
		this.Deactivate();
	}	
	
	public void HandleClickSendBtEvent()
	{
		// The filter checks the label's text. When CurseSearch returns true the comment is sent;
		// otherwise a caption message is queued and the pop-up stays open.
		bool bCurse = CurseFilterDbMgr.Instance.CurseSearch(this._commentIn.label.text, ClientConstDataMgr.Instance._curNationType, CurseFilterType.Message);
		if(bCurse)
		{
			// This response delegate runs after the pop-up has already been closed below.
			ClCvEventMgr.SendSendCommentEvent(new ClCvEventMgr.SendCommentEventArgs(this._uiData._receiverPlayerId, this._commentIn.label.text, this._uiData._repliedMsgId),
					delegate(System.EventArgs eventArgs)
					{
						ClCvEventMgr.ResCommentEventArgs commentEventArgs = eventArgs as ClCvEventMgr.ResCommentEventArgs;
						
						if (commentEventArgs._acquiredConspiracyPnt > 0)
						{
							// 음모 포인트 획득 메시지 출력 후 메시지 삭제 정보 있을 시 메시지 리스트 다시 그림
							int pnt = commentEventArgs._acquiredConspiracyPnt;
							string text = CapDbMgr.GetCap("popup_msg_conspiracy_pnt_acquired", pnt) as string;
							
							if (commentEventArgs._deletedMsgList != null && commentEventArgs._deletedMsgList.Count > 0)
							{
								// When messages were deleted, UpdateMsgList is handed to the
								// message pop-up so the list is redrawn from there. When no points
								// were earned, the redraw happens directly in the else branch
								// below.
								MsgPopUpUiData msgPopUpUiData = new MsgPopUpUiData(UiId.PopUpUi_Msg, text, false, this.UpdateMsgList);
								CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(msgPopUpUiData));
							}
							else
							{
								PopUpUiData msgPopUpUiData = new MsgPopUpUiData(UiId.PopUpUi_Msg, text, null, MsgPopUpUiType.CloseByTouch, null);
								CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(msgPopUpUiData));
							}
						}
						else
						{
							if (commentEventArgs._deletedMsgList != null && commentEventArgs._deletedMsgList.Count > 0)
							{
								this.UpdateMsgList();
							}
						}
					});
			this.Deactivate();
		}
		else
		{
			string text = CapDbMgr.GetCap("cuss_filter_message");
			ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(text);
		}
	}

	private void UpdateMsgList()
	{
		// Refreshes only when the community scene is current and its News tab is selected;
		// otherwise nothing is requested.
		if (this.GetRootUiCtrl()._curSceneUiId == UiId.CommunitySceneUi)
		{			
			UiCtrl tempCtrl = this.GetRootUiCtrl().GetChildUiCtrl(UiId.CommunitySceneUi);
			CommunitySceneUiCtrl commuSceneUiCtrl = tempCtrl as CommunitySceneUiCtrl;
			if (commuSceneUiCtrl != null && commuSceneUiCtrl._curTabButtonType == CommunityTabButtonType.News)
			{
				// Requests message data and passes the response on to the community scene update
				// event.
				ClCvEventMgr.SendReqMsgDataEvent(null, delegate(System.EventArgs eventArgs)
					{
						ClCvEventMgr.ResMsgDataEventArgs msgArgs = eventArgs as ClCvEventMgr.ResMsgDataEventArgs;
						CvEventMgr.SendUpdateCommunitySceneUiEvent(msgArgs);
					}
				);
			}
		}
	}

	public void HandleClickCancelBtEvent()
	{
		this.Deactivate();
	}
	
	public void OnInput()
	{
		// Keeps the current/maximum counter in step with the text as it is typed.
		this.UpdateCurCommentLetterCount();
	}
}
