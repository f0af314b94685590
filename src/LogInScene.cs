using System;
using JsonFx.Json;

// ログイン
public class LogInScene : Scene
{
	/// <summary>
	/// Login and account creation: sends the screen's request to the server from this device and
	/// nation, keeps the account's player that the reply names, and answers the screen with the
	/// server's error code.
	/// </summary>
	public LogInScene(ClientLogic clientLogic)
		: base(clientLogic, SceneId.LogInScene)
	{
	}

	public override void Init()
	{
		base.Init();
	}

	public override void InitHandler()
	{
		base.InitHandler();
		ClCvEventMgr.HandleReqLogInEvent = HandleReqLogInEvent;
		ClCvEventMgr.HandleReqCreateAccountEvent = HandleReqCreateAccountEvent;
		ClCvEventMgr.HandleReqSelectCharEvent = HandleReqSelectCharEvent;
	}

	/// <summary>
	/// A player who has yet to choose a character goes on to the character select: the screens that
	/// asked only hide themselves then.
	/// </summary>
	private void HandleReqLogInEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ReqLogInEventArgs reqLogInEventArgs = eventArgs as ClCvEventMgr.ReqLogInEventArgs;

		Entity.LoginParam param = new Entity.LoginParam();
		param.idType = reqLogInEventArgs._accountIdType;
		param.accountId = reqLogInEventArgs._accountIdOrUuid;
		param.password = reqLogInEventArgs._password;
		param.deviceCheck = reqLogInEventArgs._deviceCheck;
		param.uuid = UnityToAndroid.getUUID();
		param.nation = ClientConstDataMgr.Instance._curNationType;

		ClientResource.Post(ClientResource.GetUri("/front/login"), param, delegate(Response res)
		{
			Entity.LoginResult result = JsonReader.Deserialize<Entity.LoginResult>(res.recvString);
			if (result.errorCode == Entity.LoginErrorType.None)
			{
				SetLoggedInPlayer(result.playerId);
				_clientLogic._player.UpdateName(result.playerName);
				_clientLogic._player.UpdateCountryCode(result.countryCode);
				_clientLogic._player.UpdateExp(result.exp);
				_clientLogic._player.UpdateEnergy(result.energy, result.maxEnergy);
				_clientLogic._player.UpdateInitialized(true);
			}

			// The mission left running on this device is taken up again from what it kept
			if (result.errorCode == Entity.LoginErrorType.None && !result.needCharSelect && result.missionId != -1)
			{
				ResumeMission(result.missionId);
			}

			ClCvEventMgr.SendResLogInEvent(new ClCvEventMgr.ResLogInEventArgs(result.errorCode, result.missionId, result.needCharSelect));

			if (result.errorCode == Entity.LoginErrorType.None && result.needCharSelect)
			{
				CharSelectSceneUiData uiData = new CharSelectSceneUiData(reqLogInEventArgs._accountIdOrUuid, null, false, result.missionId);
				CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.CharSelectUi, uiData, null));
			}
		});
	}

	/// <summary>
	/// A created account is logged in at once: its player (new, or the one last played on this
	/// device where the account does not start anew) is the one played from then on.
	/// </summary>
	private void HandleReqCreateAccountEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ReqCreateAccountEventArgs reqCreateAccountEventArgs = eventArgs as ClCvEventMgr.ReqCreateAccountEventArgs;

		Entity.CreateAccountParam param = new Entity.CreateAccountParam();
		param.idType = reqCreateAccountEventArgs._type;
		param.accountId = reqCreateAccountEventArgs._accountId;
		param.password = reqCreateAccountEventArgs._password;
		param.newStart = reqCreateAccountEventArgs._newStart;
		param.uuid = UnityToAndroid.getUUID();
		param.nation = ClientConstDataMgr.Instance._curNationType;

		ClientResource.Post(ClientResource.GetUri("/front/createAccount"), param, delegate(Response res)
		{
			Entity.CreateAccountResult result = JsonReader.Deserialize<Entity.CreateAccountResult>(res.recvString);
			ClientErrorCode clientErrorCode = (ClientErrorCode)result.errorCode;
			if (clientErrorCode == ClientErrorCode.Success)
			{
				SetLoggedInPlayer(result.playerId);
			}

			ClCvEventMgr.SendResCreateAccountEvent(new ClCvEventMgr.ResCreateAccountEventArgs(clientErrorCode, reqCreateAccountEventArgs._newStart));
		});
	}

	private void ResumeMission(int missionId)
	{
		InGameSaveData inGameSaveData = SaveMgr.LoadMissionSaveData();
		if (inGameSaveData == null || inGameSaveData._missionId != missionId)
		{
			return;
		}
		MissionScene missionScene = _clientLogic.GetScene(SceneId.MissionScene) as MissionScene;
		missionScene.SendEnterMissionEvent(missionId, EnterMissionResultType.Done, inGameSaveData._missionLv, inGameSaveData, SaveMgr.LoadBattleSaveData(), inGameSaveData._conquestValue);
	}

	/// <summary>
	/// The character that the logged-in player chooses first; the server answers 0, or why the choice is refused.
	/// </summary>
	private void HandleReqSelectCharEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ReqSelectCharEventArgs reqSelectCharEventArgs = eventArgs as ClCvEventMgr.ReqSelectCharEventArgs;

		Entity.SelectCharParam param = new Entity.SelectCharParam();
		param.leaderId = reqSelectCharEventArgs._leaderId;
		param.playerName = reqSelectCharEventArgs._playerName;
		param.inviteCode = reqSelectCharEventArgs._inviteCode;
		param.countryCode = reqSelectCharEventArgs._countryCode;

		ClientResource.Post(ClientResource.GetUri("/players/{0}/selectChar", _clientLogic._accountClData._playerId), param, delegate(Response res)
		{
			Entity.SelectCharResult result = JsonReader.Deserialize<Entity.SelectCharResult>(res.recvString);
			ClCvEventMgr.SendResSelectCharEvent(new ClCvEventMgr.ResSelectCharEventArgs(result.errorCode));
		});
	}

	private void SetLoggedInPlayer(long playerId)
	{
		_clientLogic._accountClData._playerId = playerId;
		_clientLogic._player = new Player();
	}
}
