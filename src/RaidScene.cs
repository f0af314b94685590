/*
 * Serves the view's raid requests with server data. InitHandler registers two handlers with
 * ClCvEventMgr. Each handler posts to the server and answers with a response event built from the
 * deserialized reply: either the player's room list or one room's status.
 */
using System;
using System.Collections.Generic;
using JsonFx.Json;
using Entity;

/// <summary>
/// The raid rooms' client logic: the rooms open to the player (the mission's raid list and the raid scene), and a
/// room's status with its raiders.
/// </summary>
public class RaidScene : Scene
{
	public RaidScene(ClientLogic clientLogic) : base(clientLogic, SceneId.RaidScene) { }

	public override void InitHandler()
	{
		base.InitHandler();
		// The handlers are installed by assignment, so this must run before the view sends these
		// requests, and a later assignment replaces them.
		ClCvEventMgr.HandleReqRaidDataEvent = HandleReqRaidDataEvent;
		ClCvEventMgr.HandleReqRaidLogEvent = HandleReqRaidLogEvent;
	}

	void HandleReqRaidDataEvent(EventArgs eventArgs)
	{
		ClientResource.Post(ClientResource.GetUri("/players/{0}/raidRooms/list", _clientLogic._accountClData._playerId), (res) =>
		{
			List<RaidRoomSimpleCvData> raidRoomSimpleCvDataList = new List<RaidRoomSimpleCvData>();
			bool isExistReward = false;
			foreach (RaidRoomBrief2 raidRoomBrief in JsonReader.Deserialize<List<RaidRoomBrief2>>(res.recvString))
			{
				RaidRoomSimpleCvData raidRoomSimpleCvData = new RaidRoomSimpleCvData(raidRoomBrief);
				// The flag ends up true if any room has a reward; an empty list leaves it false.
				isExistReward |= raidRoomSimpleCvData.IsExistReward();
				raidRoomSimpleCvDataList.Add(raidRoomSimpleCvData);
			}
			ClCvEventMgr.SendResRaidDataEvent(new ClCvEventMgr.ResRaidDataEventArgs(raidRoomSimpleCvDataList, isExistReward, null));
		});
	}

	void HandleReqRaidLogEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ReqRaidLogEventArgs args = eventArgs as ClCvEventMgr.ReqRaidLogEventArgs;
		ClientResource.Post(ClientResource.GetUri("/raidRooms/{0}/get", args._raidRoomId), (res) =>
		{
			// The room status is passed on exactly as the server returned it.
			ClCvEventMgr.SendResRaidLogEvent(new ClCvEventMgr.ResRaidLogEventArgs(JsonReader.Deserialize<RaidRoomStatus>(res.recvString)));
		});
	}
}
