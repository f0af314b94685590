using System;
using JsonFx.Json;
using Entity;

/// <summary>
/// The daily quests' client logic: the day's quests that the server counts for the player (the top one first), and the
/// accept of a done quest's reward, which the server gives to the player.
/// </summary>
public class DailyQuestScene : Scene
{
	public DailyQuestScene(ClientLogic clientLogic) : base(clientLogic, SceneId.DailyQuestScene) { }

	public override void InitHandler()
	{
		base.InitHandler();
		ClCvEventMgr.HandleReqGetDailyQuestStatusEvent = HandleReqGetDailyQuestStatusEvent;
		ClCvEventMgr.HandleReqAcceptDailyQuestRewardEvent = HandleReqAcceptDailyQuestRewardEvent;
	}

	void HandleReqGetDailyQuestStatusEvent(EventArgs eventArgs)
	{
		ClientResource.Post(ClientResource.GetUri("/players/{0}/dailyQuests/status", _clientLogic._accountClData._playerId), (res) =>
		{
			DailyQuestStatus[] dailyQuestStats = JsonReader.Deserialize<DailyQuestStatus[]>(res.recvString);
			ClCvEventMgr.SendResGetDailyQuestStatusEvent(new ClCvEventMgr.ResGetDailyQuestStatusEventArgs(dailyQuestStats));
		});
	}

	void HandleReqAcceptDailyQuestRewardEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ReqAcceptDailyQuestRewardEventArgs args = eventArgs as ClCvEventMgr.ReqAcceptDailyQuestRewardEventArgs;
		AcceptDailyQuestRewardParam param = new AcceptDailyQuestRewardParam();
		param.questId = args._questId;

		ClientResource.Post(ClientResource.GetUri("/players/{0}/dailyQuests/accept", _clientLogic._accountClData._playerId), param, (res) =>
		{
			AcceptDailyQuestRewardResult result = JsonReader.Deserialize<AcceptDailyQuestRewardResult>(res.recvString);
			_clientLogic.UpdateUnifiedChanged(result.uc);
			_clientLogic.SendUpdateTopMenuDataCvEvent();
			ClCvEventMgr.SendResAcceptDailyQuestRewardEvent(new ClCvEventMgr.ResAcceptDailyQuestRewardEventArgs(result.dailyQuestStats));
		});
	}
}
