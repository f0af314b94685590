using System;
using System.Collections.Generic;
using JsonFx.Json;

/// <summary>
/// The home screen's client logic: the player's status (leader, figures, attendance, unread
/// counts, live events; with a login's first, the cards), the web notice, the agit status and the login notice. The status is
/// loaded once a login, before the top menu's first figures, and again each time Home asks
/// whether to show the web notice, the first thing that it asks.
/// </summary>
public class HomeScene : Scene
{
	// The player whose status has come (a login makes a new one)
	private Player _statusPlayer = null;

	public HomeScene(ClientLogic clientLogic) : base(clientLogic, SceneId.HomeScene)
	{
	}

	public override void InitHandler()
	{
		base.InitHandler();
		ClCvEventMgr.HandleReqTopMenuDataCvEvent = HandleReqTopMenuDataCvEvent;
		ClCvEventMgr.HandleReqCanViewWebNoticeEvent = HandleReqCanViewWebNoticeEvent;
		ClCvEventMgr.HandleReqAgitStatusEvent = HandleReqAgitStatusEvent;
		ClCvEventMgr.HandleReqLoginPopUpCvEvent = HandleReqLoginPopUpCvEvent;
	}

	private void HandleReqTopMenuDataCvEvent(EventArgs eventArgs)
	{
		CallbackType replyCb = delegate()
		{
			TopMenuUiDataCv topMenuUiDataCv = _clientLogic._player.GetTopMenuUiCvData();
			ClCvEventMgr.SendResTopMenuDataCvEvent(new ClCvEventMgr.ResTopMenuDataCvEventArgs(topMenuUiDataCv));
		};

		if (_statusPlayer == _clientLogic._player)
		{
			replyCb();
		}
		else
		{
			LoadPlayerStatus(replyCb);
		}
	}

	/// <summary>
	/// The page of the notice is kept for GetEventWebUrl.
	/// </summary>
	private void HandleReqCanViewWebNoticeEvent(EventArgs eventArgs)
	{
		LoadPlayerStatus(delegate()
		{
			string uri = ClientResource.GetUri("/players/{0}/getWebNotice", _clientLogic._accountClData._playerId);
			ClientResource.Post(uri, delegate(Response res)
			{
				Entity.WebNoticeResult result = JsonReader.Deserialize<Entity.WebNoticeResult>(res.recvString);
				_clientLogic._eventWebUrl = result.url;
				ClCvEventMgr.SendResCanViewWebNoticeEvent(new ClCvEventMgr.ResCanViewWebNoticeEventArgs(result.canView));
			});
		});
	}

	private void HandleReqAgitStatusEvent(EventArgs eventArgs)
	{
		string uri = ClientResource.GetUri("/players/{0}/getAgitStatus", _clientLogic._accountClData._playerId);
		ClientResource.Post(uri, delegate(Response res)
		{
			Entity.AgitStatus agitStatus = JsonReader.Deserialize<Entity.AgitStatus>(res.recvString);
			UpdateAgitStatus(agitStatus);
			ClCvEventMgr.SendResAgitStatusEvent(new ClCvEventMgr.ResAgitStatusEventArgs(agitStatus));
		});
	}

	private void HandleReqLoginPopUpCvEvent(EventArgs eventArgs)
	{
		string uri = ClientResource.GetUri("/players/{0}/getLoginPopUp", _clientLogic._accountClData._playerId);
		ClientResource.Post(uri, delegate(Response res)
		{
			Entity.LoginPopUpResult result = JsonReader.Deserialize<Entity.LoginPopUpResult>(res.recvString);
			ClCvEventMgr.SendResLoginPopUpCvEvent(null, new ClCvEventMgr.ResLoginPopUpCvEventArgs(result.dayConnect));
		});
	}

	/// <summary>
	/// Asks the server for the player's status, and runs cb once it has come. The view hears of
	/// the new status: the unread counts (agit status), the top menu's figures and the leader.
	/// </summary>
	private void LoadPlayerStatus(CallbackType cb)
	{
		Player player = _clientLogic._player;
		string uri = ClientResource.GetUri("/players/{0}/getPlayerStatus", _clientLogic._accountClData._playerId);
		ClientResource.Post(uri, delegate(Response res)
		{
			Entity.PlayerStatus playerStatus = JsonReader.Deserialize<Entity.PlayerStatus>(res.recvString);
			_clientLogic.UpdateTimeSyncValues(playerStatus.timeSyncValues);
			player.UpdateStatus(playerStatus);
			player.UpdateBattlePowers(_clientLogic._partsCardMgr.GetPartsCardDataCvList());
			_clientLogic._liveEventMgr.UpdateRunningEvents(playerStatus.liveEvents ?? new List<int>(), (KaizinType)playerStatus.kaizinTypeBuff);
			_clientLogic._dailyQuestEvent = playerStatus.dailyQuestEvent;
			UpdateAgitStatus(playerStatus.agitStatus);
			// A login's first status also brings the player's cards: the battles take their decks and powers from them
			if (_statusPlayer != player)
			{
				ClCvEventMgr.SendReqKaizinCardListEvent(delegate(EventArgs e) { });
				ClCvEventMgr.SendReqPartsCardListEvent(delegate(EventArgs e) { });
			}
			_statusPlayer = player;

			cb();

			ClCvEventMgr.SendUpdateAgitStatusEvent(new ClCvEventMgr.ResAgitStatusEventArgs(playerStatus.agitStatus));
			_clientLogic.SendUpdateTopMenuDataCvEvent();
			ClCvEventMgr.SendUpdatePlayerStatusEvent();
		});
	}

	// The raids open to the player and the special packs on sale come with the agit status
	private void UpdateAgitStatus(Entity.AgitStatus agitStatus)
	{
		_clientLogic._raidCount = agitStatus.raidCnt;
		if (agitStatus.ecPackageProducts != null)
		{
			_clientLogic._eCPackageProduct = agitStatus.ecPackageProducts;
		}
	}
}
