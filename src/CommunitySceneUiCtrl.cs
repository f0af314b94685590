using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The community screen. Its news tab lists the comments that other players left to the player, each
/// with a reply button that opens the comment pop-up; the contact button opens the contact pop-up.
/// </summary>
public class CommunitySceneUiCtrl : SceneUiCtrl
{
	// One row a message, the newest first: its text, and its reply button
	public UILabel[] _msgLbs = null;
	public GameObject[] _replyBts = null;
	public UILabel _noMsgLb = null;

	[HideInInspector]
	public CommunityTabButtonType _curTabButtonType = CommunityTabButtonType.News;

	private List<MsgCvData> _msgCvDataList = new List<MsgCvData>();

	void Awake()
	{
		AwakeUi(UiId.CommunitySceneUi);
	}

	protected override void InitEventHandler()
	{
		base.InitEventHandler();
		CvEventMgr.HandleUpdateCommunitySceneUiEvent = HandleUpdateCommunitySceneUiEvent;
	}

	public override void ActivateAndUpdateAfterMove(IUiData uiData = null)
	{
		base.ActivateAndUpdateAfterMove(uiData);
		_curTabButtonType = CommunityTabButtonType.News;
		ClCvEventMgr.SendReqMsgDataEvent(null, HandleUpdateCommunitySceneUiEvent);
	}

	protected override void HandleEscapeKeyEvent()
	{
		base.HandleEscapeKeyEvent();
		if (GameWebLauncher.Instance.isWebLoaded)
		{
			return; // the open help page takes the back key
		}
		if (GetRootUiCtrl().CanMoveUiByEscapeKey())
		{
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.HomeUi));
		}
	}

	void HandleUpdateCommunitySceneUiEvent(System.EventArgs eventArgs)
	{
		ClCvEventMgr.ResMsgDataEventArgs msgArgs = eventArgs as ClCvEventMgr.ResMsgDataEventArgs;
		if (msgArgs == null)
		{
			return;
		}
		_msgCvDataList = msgArgs._msgCvDataList;

		for (int i = 0; i < _msgLbs.Length; i++)
		{
			CommentCvData commentCvData = i < _msgCvDataList.Count ? _msgCvDataList[i] as CommentCvData : null;
			NGUITools.SetActive(_msgLbs[i].gameObject, commentCvData != null);
			NGUITools.SetActive(_replyBts[i], commentCvData != null);
			if (commentCvData != null)
			{
				_msgLbs[i].text = CapDbMgr.GetCap("community_comment_msg", commentCvData._senderName, commentCvData._comment);
			}
		}
		NGUITools.SetActive(_noMsgLb.gameObject, _msgCvDataList.Count == 0);
	}

	/// <summary>
	/// The reply button of a row: the comment pop-up to the message's sender, in reply to it.
	/// </summary>
	public void HandleClickReplyBt(int index)
	{
		CommentCvData commentCvData = index < _msgCvDataList.Count ? _msgCvDataList[index] as CommentCvData : null;
		if (commentCvData == null)
		{
			return;
		}

		CommunityScene communityScene = ClCvCommonInterface.Instance._clCtrl._clientLogic.GetScene(SceneId.CommunityScene) as CommunityScene;
		CommentInputUiData commentInputUiData = new CommentInputUiData(commentCvData._playerId, commentCvData._senderName,
			communityScene._getConspiracyPointToday, communityScene._conspiracyPointResetDateTime, string.Empty, commentCvData._msgId);
		CvEventMgr.SendActivatePopUpEvent(new CvEventMgr.ActivatePopUpEventArgs(commentInputUiData));
	}

	public void HandleClickContactBt()
	{
		CvEventMgr.SendActivatePopUpEvent(new CvEventMgr.ActivatePopUpEventArgs(new ContactPopUpUiData(UiId.PopUpUi_ContactPopUpUi)));
	}
}
