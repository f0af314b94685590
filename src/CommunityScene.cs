using System;
using System.Collections.Generic;
using JsonFx.Json;
using Entity;

/// <summary>
/// The community's client logic: the messages that other players left to the player, and the
/// comment that the player sends to another.
/// </summary>
public class CommunityScene : Scene
{
	// Whether a comment sent today still earns conspiracy points, and when the day of the points
	// turns, as the last message list told
	public bool _getConspiracyPointToday = true;
	public DateTime _conspiracyPointResetDateTime;

	public CommunityScene(ClientLogic clientLogic) : base(clientLogic, SceneId.CommunityScene) { }

	public override void InitHandler()
	{
		base.InitHandler();
		ClCvEventMgr.HandleReqMsgDataEvent = HandleReqMsgDataEvent;
		ClCvEventMgr.HandleSendCommentEvent = HandleSendCommentEvent;
	}

	void HandleReqMsgDataEvent(EventArgs eventArgs)
	{
		ClientResource.Post(ClientResource.GetUri("/players/{0}/msgs/list", _clientLogic._accountClData._playerId), (res) =>
		{
			MsgListResult result = JsonReader.Deserialize<MsgListResult>(res.recvString);
			_getConspiracyPointToday = result.commentPointToday;
			_conspiracyPointResetDateTime = CommonFunc.ConvertServerTimeStampToDateTime(result.commentPointResetTime);
			List<MsgCvData> msgCvDataList = new List<MsgCvData>();
			if (result.comments != null)
			{
				foreach (CommentMsg commentMsg in result.comments)
				{
					msgCvDataList.Add(new CommentCvData(commentMsg));
				}
			}
			ClCvEventMgr.SendResMsgDataEvent(new ClCvEventMgr.ResMsgDataEventArgs(msgCvDataList));
		});
	}

	void HandleSendCommentEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.SendCommentEventArgs args = eventArgs as ClCvEventMgr.SendCommentEventArgs;
		SendCommentParam param = new SendCommentParam();
		param.recipientId = args._receiverPlayerId;
		param.text = args._comment;
		param.repliedMsgId = args._repliedMsgId;

		ClientResource.Post(ClientResource.GetUri("/players/{0}/msgs/sendComment", _clientLogic._accountClData._playerId), param, (res) =>
		{
			SendCommentResult result = JsonReader.Deserialize<SendCommentResult>(res.recvString);
			if (result.error != 0)
			{
				ClCvEventMgr.SendResCommentEvent(new ClCvEventMgr.ResCommentEventArgs(0));
				return;
			}
			if (result.acquiredConspiracyPnt > 0)
			{
				_getConspiracyPointToday = false;
			}
			ClCvEventMgr.SendResCommentEvent(new ClCvEventMgr.ResCommentEventArgs(result.acquiredConspiracyPnt, result.deletedMsgIds));
		});
	}
}
