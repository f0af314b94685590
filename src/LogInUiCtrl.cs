/*
 * Drives the login screen. Guest, typed-id, Facebook and Ralratia buttons each set _accountId and
 * _accountType, then send a login request whose reply goes to HandleResLogInEvent. A successful
 * login saves the account and moves on to world-server transfer, country selection, a mission or
 * home. Error code 1 leads to account creation instead, possibly after switching to nation type 0.
 * Create replies either play the intro and open character select, or log in again. Because every
 * reply handler reads the shared _accountId and _accountType fields, those fields must keep their
 * values until the reply arrives.
 */
using Facebook;
using System;
using System.Collections.Generic;
using UnityEngine;

public class LogInUiCtrl : UiCtrl
{
	/// <summary>
	/// Holds the UIInput that HandleClickLogInBt reads and that UpdateUi fills with the saved id in
	/// dev mode.
	/// </summary>
	public GameObject _accountIdIn;

	/// <summary>
	/// Only one of _devUi and _playableUi stays visible; UpdateUi hides the other depending on
	/// RbDebug dev mode.
	/// </summary>
	public GameObject _devUi;

	public GameObject _playableUi;

	public GameObject _setupBt;

	public GameObject _accountContactBt;

	public UITexture _backBgTx;

	public UITexture _ticketTx;

	/// <summary>
	/// The AndroidToUnity scene object, registered with UnityToAndroid each time the screen
	/// activates.
	/// </summary>
	private GameObject m_GVListener;

	/// <summary>
	/// Set to true when HandleClickRalraTiaLoginBt has to ask the native side for a login first.
	/// </summary>
	public bool _isRalratiaLogin;

	public bool _isFacebookLogin;

	/// <summary>
	/// The id used by the pending request and by every reply handler; it is lowercased when typed,
	/// or taken from the UUID, FB.UserId or the Ralratia id.
	/// </summary>
	private string _accountId;

	/// <summary>
	/// Set to 0 for guest login, 1 for Ralratia, 2 for a typed id, and 3 for Facebook;
	/// CreateFBAndGVAccount and HandleResLogInEvent branch on it.
	/// </summary>
	private int _accountType;

	private void Awake()
	{
		base.AwakeUi(UiId.LogInUi);
	}

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);
	}

	protected override void InitEventHandler()
	{
		base.InitEventHandler();
		// The mission handler is assigned rather than added, so it replaces any earlier handler.
		// Only the language handler is removed again in UninitEventHandler.
		ClCvEventMgr.HandleResEnterMissionEvent = new EventHandlerWithArgs(this.HandleResEnterMissionEvent);
		CvEventMgr.HandleChangeLangTypeEvent += new EventHandlerWithArgs(this.HandleChangeLangTypeEvent);
	}

	protected override void UninitEventHandler()
	{
		base.UninitEventHandler();
		CvEventMgr.HandleChangeLangTypeEvent -= new EventHandlerWithArgs(this.HandleChangeLangTypeEvent);
	}

	public override void Uninit()
	{
		base.Uninit();
	}

	public override void Activate()
	{
		base.Activate();
		SpriteLoader.LoadSprite(this._backBgTx, ResourcesDbMgr.GetPath("img_loadingpage_main"), null);
		this.UpdateUi();
		this.m_GVListener = GameObject.Find("AndroidToUnity");
		// The listener is looked up and registered again on every activation, so native callbacks
		// reach the current scene object.
		UnityToAndroid.setUnityListerner(this.m_GVListener);
	}

	public override void Deactivate()
	{
		base.Deactivate();
	}

	public void UpdateUi()
	{
		if (RbDebug._setting._IsDevMode)
		{
			NGUITools.SetActive(this._playableUi, false);
			if (SaveMgr.IsExistAccountId())
			{
				this._accountIdIn.GetComponent<UIInput>().text = SaveMgr.LoadAccountId();
			}
		}
		else
		{
			NGUITools.SetActive(this._devUi, false);
			// Loads the icon of reward type 11 into the ticket texture on the player-facing
			// screen.
			RewardTypeDbData rewardTypeDataDb = RewardTypeDbMgr.Instance.GetRewardTypeDataDb(11);
			SpriteLoader.LoadSprite(this._ticketTx, rewardTypeDataDb.iconPath, null);
		}
		// With no lost-account URL configured, the contact button is hidden because
		// OpenLostAccountWeb would have no base URL.
		if (string.IsNullOrEmpty(ClientViewConst._urlData._lostAccountUrl))
		{
			NGUITools.SetActive(this._accountContactBt.gameObject, false);
		}
	}

	public void Update()
	{
	}

	public override void ActivateAndUpdateAfterMove(IUiData uiData)
	{
		base.ActivateAndUpdateAfterMove(uiData);
	}

	private void StartIntroThenMoveCharSelectUi()
	{
		// Hides this screen and stops the music before the intro. The callback then opens
		// character select for _accountId and restarts the music.
		base.gameObject.SetActive(false);
		ClientViewConst._soundMgrCtrl.StopBgm();
		ClCvCommonInterface._sceneEvtUiCtrl.StartIntroSceneEvent(delegate
		{
			Debug.Log("StartIntroThenMoveCharSelectUi delegate ");
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.CharSelectUi, new CharSelectSceneUiData(this._accountId, null, false, -1), null));
			ClientViewConst._soundMgrCtrl.PlayBgm();
		});
	}

	private void HandleResLogInEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ResLogInEventArgs resLogInEventArgs = eventArgs as ClCvEventMgr.ResLogInEventArgs;
		// Error code 1 starts account creation: guests go to the world-server flow and every other
		// type to the link flow. Any other nonzero code shows the generic login error popup.
		if (resLogInEventArgs._errorCode != 0)
		{
			if (resLogInEventArgs._errorCode == 1)
			{
				if (this._accountType == 0)
				{
					this.ActivateCreateAccountWorldServerPopUp();
				}
				else
				{
					this.ActivateCreateAccountNowServerForLinkPopUp();
				}
			}
			else
			{
				ClientViewFunc.ActivateLoginErrorPopUp(resLogInEventArgs._errorCode);
			}
		}
		else
		{
			// The type and id are saved only after a successful login, so a failed attempt keeps
			// the previous saved login.
			SaveMgr.SaveAccountType(this._accountType);
			SaveMgr.SaveAccountId(this._accountId);
			if (resLogInEventArgs._needCharSelect)
			{
				// When character selection is needed, this screen only hides itself and no move
				// event is sent from here.
				base.gameObject.SetActive(false);
			}
			else
			{
				this.CheckTransferWorldServer(resLogInEventArgs._missionId);
			}
		}
	}

	private void CheckTransferWorldServer(int missionId)
	{
		// Any nation type other than 0 sends the player to the transfer screen, and both of its
		// callbacks come back to LogInSceneUi. The second callback first marks the player as not
		// initialized.
		if (ClientConstDataMgr.Instance._curNationType != 0)
		{
			string gameServerStr = ClientViewFunc.GetGameServerStr(ClientConstDataMgr.Instance._curNationType);
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.WorldServerSceneUi, new WorldServerSceneUiData(UiId.WorldServer_TransferUi, new WorldServerTransferUiData(gameServerStr, new CallbackType(delegate()
			{
				CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.LogInSceneUi, null, null));
			}), new EventHandlerWithArgs(delegate(EventArgs a)
			{
				ClCvCommonInterface.Instance._clCtrl._clientLogic._player.UpdateInitialized(false);
				CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.LogInSceneUi, null, null));
			}))), null));
			ClientViewConst._soundMgrCtrl.OneShotPlay("window_change");
		}
		else
		{
			this.CheckSelectCountry(missionId);
		}
	}

	private void CheckSelectCountry(int missionId)
	{
		// An empty country code opens country selection. Its reply stores the code and only then
		// continues with MoveUiEvent, so the mission or home move waits for the choice.
		if (string.IsNullOrEmpty(ClCvCommonInterface.Instance._clCtrl._clientLogic._player._countryCode))
		{
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.WorldServer_SelectCountryUi, new WorldServerSelectCountryUiData(delegate(EventArgs eventArgs)
			{
				ClCvEventMgr.ResSelectCountryEventArgs resSelectCountryEventArgs = eventArgs as ClCvEventMgr.ResSelectCountryEventArgs;
				ClCvCommonInterface.Instance._clCtrl._clientLogic._player.UpdateCountryCode(resSelectCountryEventArgs._countryCode);
				this.MoveUiEvent(missionId);
			}, false, null), null));
		}
		else
		{
			this.MoveUiEvent(missionId);
		}
	}

	private void ActivateCreateAccountWorldServerPopUp()
	{
		// On a nation other than 0, choosing create switches to nation 0, saves that choice and
		// changes game server. Account creation runs only in the server-change callback. Cancel
		// has no callback.
		if (ClientConstDataMgr.Instance._curNationType != 0)
		{
			List<BtData> list = new List<BtData>();
			list.Add(new BtData("cancel", null, true, false));
			list.Add(new BtData("login_createaccount", new CallbackType(delegate()
			{
				ClientConstDataMgr.Instance._curNationType = 0;
				SaveMgr.SaveNationType(ClientConstDataMgr.Instance._curNationType);
				ClCvEventMgr.SendReqChangGameServerEvent(null, delegate(EventArgs a)
				{
					this.CreateFBAndGVAccount();
				});
			}), true, false));
			string cap = CapDbMgr.GetCap("login_createaccount", new object[0]);
			string cap2 = CapDbMgr.GetCap("create_account_comment", new object[0]);
			WorldServerInfoPopUpUiData uiData = new WorldServerInfoPopUpUiData(cap, cap2, list, null, 0f);
			CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(uiData, null));
		}
		else
		{
			this.CreateFBAndGVAccount();
		}
	}

	private void ActivateCreateAccountNowServerForLinkPopUp()
	{
		if (ClientConstDataMgr.Instance._curNationType != 0)
		{
			List<BtData> list = new List<BtData>();
			list.Add(new BtData("cancel", null, true, false));
			list.Add(new BtData("login_createaccount", new CallbackType(delegate()
			{
				ClientConstDataMgr.Instance._curNationType = 0;
				SaveMgr.SaveNationType(ClientConstDataMgr.Instance._curNationType);
				ClCvEventMgr.SendReqChangGameServerEvent(null, delegate(EventArgs a)
				{
					this.CreateFBAndGVAccount();
				});
			}), true, false));
			// Besides the switch-and-create button, this popup also gets CreateFBAndGVAccount
			// directly as a second callback, which creates the account without changing nation.
			WorldServerCreateAccountPopUpUiData uiData = new WorldServerCreateAccountPopUpUiData(list, new CallbackType(this.CreateFBAndGVAccount), 0f);
			CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(uiData, null));
		}
		else
		{
			this.CreateFBAndGVAccount();
		}
	}

	private void CreateFBAndGVAccount()
	{
		// The saved login is wiped before any create request, so a failed create leaves no stale
		// id behind.
		SaveMgr.SaveAccountType(-1);
		SaveMgr.SaveAccountId(string.Empty);
		// Types 1 and 3 ask the player to start new or continue. Type 0 creates a guest with
		// newStart set to true. Any other type, including 2, stops after the wipe.
		if (this._accountType == 1)
		{
			List<BtData> list = new List<BtData>();
			list.Add(new BtData("account_new_start", new CallbackType(this.HandleClickNewStartBtCb), true, false));
			list.Add(new BtData("account_continue", new CallbackType(this.HandleClickContinueBtCb), true, false));
			string cap = CapDbMgr.GetCap("account_select_message", new object[0]);
			LoginMsgPopUpUiData uiData = new LoginMsgPopUpUiData(UiId.PopUpUi_LoginMsg, cap, list, null, 0f);
			CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(uiData, null));
		}
		else if (this._accountType == 3)
		{
			List<BtData> list2 = new List<BtData>();
			list2.Add(new BtData("account_new_start", new CallbackType(this.HandleClickNewStartBtCb), true, false));
			list2.Add(new BtData("account_continue", new CallbackType(this.HandleClickContinueBtCb), true, false));
			string cap2 = CapDbMgr.GetCap("account_select_message", new object[0]);
			LoginMsgPopUpUiData uiData2 = new LoginMsgPopUpUiData(UiId.PopUpUi_LoginMsg, cap2, list2, null, 0f);
			CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(uiData2, null));
		}
		else if (this._accountType == 0)
		{
			ClCvEventMgr.SendReqCreateAccountEvent(new ClCvEventMgr.ReqCreateAccountEventArgs(this._accountId, this._accountType, true, string.Empty), new EventHandlerWithArgs(this.HandleResCreateGuestEvent));
		}
	}

	private void MoveUiEvent(int missionId)
	{
		// A missionId of -1 opens home. Any other value opens that mission, with LogInSceneUi as
		// its return screen.
		if (missionId != -1)
		{
			MissionUiData uiData = new MissionUiData(missionId, UiId.LogInSceneUi, BattleResultType.InvalidResultType, 0L, false, false, 0);
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.MissionUi, uiData, null));
		}
		else
		{
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.HomeUi, null, null));
		}
	}

	private void HandleResEnterMissionEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ResEnterMissionEventArgs resEnterMissionEventArgs = eventArgs as ClCvEventMgr.ResEnterMissionEventArgs;
		// Only a Done result moves to the mission; every other result is ignored here. The return
		// screen is MissionSelectSceneUi, not this login screen.
		if (resEnterMissionEventArgs._enterMissionType == EnterMissionResultType.Done)
		{
			CvEventMgr.MoveUiEventArgs uiEvent = new CvEventMgr.MoveUiEventArgs(UiId.MissionUi, new MissionUiData(resEnterMissionEventArgs._missionId, UiId.MissionSelectSceneUi, BattleResultType.InvalidResultType, 0L, false, resEnterMissionEventArgs._isMaximumMode, resEnterMissionEventArgs._maximumModeComboCount), null);
			CvEventMgr.SendMoveUiEvent(this, uiEvent);
		}
	}

	public void HandleClickLogInBt()
	{
		this._accountId = this._accountIdIn.GetComponent<UIInput>().text;
		this._accountId = this._accountId.ToLower();
		// An empty id shows the input_account_id prompt and sends nothing. Otherwise the
		// lowercased id is sent as type 2.
		if (this._accountId.Length > 0)
		{
			this._accountType = 2;
			ClCvEventMgr.SendReqLogInEvent(new ClCvEventMgr.ReqLogInEventArgs(2, this._accountId, false, null), new EventHandlerWithArgs(this.HandleResLogInEvent));
		}
		else
		{
			string cap = CapDbMgr.GetCap("input_account_id", new object[0]);
			ClCvEventMgr.SendActivateMsgPopUpUiEvent(new ClCvEventMgr.ActivateMsgPopUpUiEventArgs(cap));
		}
	}

	public void HandleClickLiveAccountLoginBt()
	{
		// Wipes all saved data before the player chooses a new or an existing live account.
		this.HandleResCreateEvent();
		List<BtData> list = new List<BtData>();
		list.Add(new BtData("new_account_use", new CallbackType(this.HandleClickLiveAccountCreateBtCb), true, false));
		list.Add(new BtData("old_account_use", new CallbackType(this.HandleClickLiveAccountLoginBtCb), true, false));
		string cap = CapDbMgr.GetCap("self_link", new object[0]);
		LoginMsgPopUpUiData uiData = new LoginMsgPopUpUiData(UiId.PopUpUi_LoginMsg, cap, list, null, 0f);
		CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(uiData, null));
	}

	public void HandleClickCreateDevAccountBt()
	{
		this.HandleResCreateEvent();
		this._parentUiCtrl.GetComponent<LogInSceneUiCtrl>().HandleClickCreateDevAccountBt();
	}

	private void HandleResCreateGuestEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ResCreateAccountEventArgs resCreateAccountEventArgs = eventArgs as ClCvEventMgr.ResCreateAccountEventArgs;
		if (resCreateAccountEventArgs._clientErrorCode != ClientErrorCode.Empty)
		{
			// If the guest account already exists, the code logs in instead. An empty id shows the
			// id prompt, which can only happen if _accountId was cleared.
			if (resCreateAccountEventArgs._clientErrorCode == ClientErrorCode.AlreadyExists)
			{
				if (this._accountId.Length > 0)
				{
					ClCvEventMgr.SendReqLogInEvent(new ClCvEventMgr.ReqLogInEventArgs(this._accountType, this._accountId, false, null), new EventHandlerWithArgs(this.HandleResLogInEvent));
				}
				else
				{
					string cap = CapDbMgr.GetCap("input_account_id", new object[0]);
					ClCvEventMgr.SendActivateMsgPopUpUiEvent(new ClCvEventMgr.ActivateMsgPopUpUiEventArgs(cap));
				}
			}
			else if (resCreateAccountEventArgs._clientErrorCode == ClientErrorCode.NotUse)
			{
				ClientViewFunc.ActivateNotUseServerErrorPopUpUi();
			}
			else
			{
				// Unlike NotUse, other errors also wipe the saved type and id.
				ClientViewFunc.ActivateErrorPopUpUi(resCreateAccountEventArgs._clientErrorCode);
				SaveMgr.SaveAccountType(-1);
				SaveMgr.SaveAccountId(string.Empty);
			}
		}
		else
		{
			// Clears saved data with SaveMgr.Clear, then writes back only this account's type and
			// id before the intro.
			this.HandleResCreateEvent();
			SaveMgr.SaveAccountType(this._accountType);
			SaveMgr.SaveAccountId(this._accountId);
			this.StartIntroThenMoveCharSelectUi();
		}
	}

	public void HandleClickGuestLoginBt()
	{
		this._accountId = string.Empty;
		// A debug UUID from RbDebug takes the place of the device UUID only when debug is on and
		// the value is not empty.
		if (RbDebug._setting._isDebug && !string.IsNullOrEmpty(RbDebug._setting._Uuid))
		{
			this._accountId = RbDebug._setting._Uuid;
		}
		else
		{
			this._accountId = UnityToAndroid.getUUID();
		}
		this._accountType = 0;
		ClCvEventMgr.SendReqLogInEvent(new ClCvEventMgr.ReqLogInEventArgs(0, this._accountId, false, null), new EventHandlerWithArgs(this.HandleResLogInEvent));
	}

	/// <summary>
	/// Handles create replies for both type 1 and type 3, because the new-start and continue
	/// callbacks both point here.
	/// </summary>
	private void HandleResCreateFacebookEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ResCreateAccountEventArgs resCreateAccountEventArgs = eventArgs as ClCvEventMgr.ResCreateAccountEventArgs;
		if (resCreateAccountEventArgs._clientErrorCode != ClientErrorCode.Empty)
		{
			if (resCreateAccountEventArgs._clientErrorCode == ClientErrorCode.AlreadyExists)
			{
				ClCvEventMgr.SendReqLogInEvent(new ClCvEventMgr.ReqLogInEventArgs(this._accountType, this._accountId, false, null), new EventHandlerWithArgs(this.HandleResLogInEvent));
			}
			else if (resCreateAccountEventArgs._clientErrorCode == ClientErrorCode.NotUse)
			{
				ClientViewFunc.ActivateNotUseServerErrorPopUpUi();
			}
			else
			{
				ClientViewFunc.ActivateErrorPopUpUi(resCreateAccountEventArgs._clientErrorCode);
				SaveMgr.SaveAccountType(-1);
				SaveMgr.SaveAccountId(string.Empty);
			}
		}
		else
		{
			this.HandleResCreateEvent();
			SaveMgr.SaveAccountType(this._accountType);
			SaveMgr.SaveAccountId(this._accountId);
			// newStart true plays the intro into character select. False sends a normal login,
			// whose reply goes through HandleResLogInEvent again.
			if (resCreateAccountEventArgs._newStart)
			{
				this.StartIntroThenMoveCharSelectUi();
			}
			else
			{
				ClCvEventMgr.SendReqLogInEvent(new ClCvEventMgr.ReqLogInEventArgs(this._accountType, this._accountId, false, null), new EventHandlerWithArgs(this.HandleResLogInEvent));
			}
		}
	}

	public void HandleClickFacebookLoginBt()
	{
		// With an active Facebook session, login starts at once. Otherwise FB.Login asks for the
		// listed permissions and LoginCallback continues.
		if (FB.IsLoggedIn)
		{
			this._accountId = FB.UserId;
			this._accountType = 3;
			ClCvEventMgr.SendReqLogInEvent(new ClCvEventMgr.ReqLogInEventArgs(this._accountType, this._accountId, false, null), new EventHandlerWithArgs(this.HandleResLogInEvent));
		}
		else
		{
			FB.Login("email,publish_actions", new FacebookDelegate(this.LoginCallback));
		}
	}

	private void HandleResCreateRalratiaEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ResCreateAccountEventArgs resCreateAccountEventArgs = eventArgs as ClCvEventMgr.ResCreateAccountEventArgs;
		if (resCreateAccountEventArgs._clientErrorCode != ClientErrorCode.Empty)
		{
			// There is no AlreadyExists branch here. On success the type is always saved as the
			// literal 1, not _accountType.
			if (resCreateAccountEventArgs._clientErrorCode == ClientErrorCode.NotUse)
			{
				ClientViewFunc.ActivateNotUseServerErrorPopUpUi();
			}
			else
			{
				ClientViewFunc.ActivateErrorPopUpUi(resCreateAccountEventArgs._clientErrorCode);
				SaveMgr.SaveAccountType(-1);
				SaveMgr.SaveAccountId(string.Empty);
			}
		}
		else
		{
			this.HandleResCreateEvent();
			SaveMgr.SaveAccountType(1);
			SaveMgr.SaveAccountId(this._accountId);
			this.StartIntroThenMoveCharSelectUi();
		}
	}

	public void HandleClickRalraTiaLoginBt()
	{
		// The native check must return exactly 1. Otherwise only a native login is requested, no
		// server request is sent, and _isRalratiaLogin is set.
		if (UnityToAndroid.isRalratiaLiveLogined() == 1)
		{
			this._accountId = null;
			this._accountType = 1;
			// The debug Ralratia id is used only when both debug flags are set; otherwise the
			// native id is used.
			if (RbDebug._setting._isDebug && RbDebug._setting._IsRalraTiaLiveLogined)
			{
				this._accountId = RbDebug._setting._ralraTiaLiveId;
			}
			else
			{
				this._accountId = UnityToAndroid.getRalratiaLiveID();
			}
			ClCvEventMgr.SendReqLogInEvent(new ClCvEventMgr.ReqLogInEventArgs(this._accountType, this._accountId, false, null), new EventHandlerWithArgs(this.HandleResLogInEvent));
		}
		else
		{
			UnityToAndroid.requestRalratiaLiveLogin();
			this._isRalratiaLogin = true;
		}
	}

	private void HandleClickContinueBtCb()
	{
		// Continue sends newStart as false and New start sends it as true; both replies go to
		// HandleResCreateFacebookEvent.
		ClCvEventMgr.SendReqCreateAccountEvent(new ClCvEventMgr.ReqCreateAccountEventArgs(this._accountId, this._accountType, false, string.Empty), new EventHandlerWithArgs(this.HandleResCreateFacebookEvent));
		ClientViewConst._soundMgrCtrl.OneShotPlay("window_change");
	}

	private void HandleClickNewStartBtCb()
	{
		ClCvEventMgr.SendReqCreateAccountEvent(new ClCvEventMgr.ReqCreateAccountEventArgs(this._accountId, this._accountType, true, string.Empty), new EventHandlerWithArgs(this.HandleResCreateFacebookEvent));
		ClientViewConst._soundMgrCtrl.OneShotPlay("window_change");
	}

	private void HandleClickLiveAccountCreateBtCb()
	{
		// On a nation other than 0, create switches to nation 0 and then opens CreateLiveAccountUi
		// inside WorldServerSceneUi. The popup's second callback opens the same screen without
		// switching. The sound plays on every path.
		if (ClientConstDataMgr.Instance._curNationType != 0)
		{
			List<BtData> list = new List<BtData>();
			list.Add(new BtData("cancel", null, true, false));
			list.Add(new BtData("login_createaccount", new CallbackType(delegate()
			{
				ClientConstDataMgr.Instance._curNationType = 0;
				SaveMgr.SaveNationType(ClientConstDataMgr.Instance._curNationType);
				ClCvEventMgr.SendReqChangGameServerEvent(null, delegate(EventArgs a)
				{
					WorldServerSceneUiData uiData = new WorldServerSceneUiData(UiId.CreateLiveAccountUi, null);
					CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.WorldServerSceneUi, uiData, null));
				});
			}), true, false));
			WorldServerCreateAccountPopUpUiData uiData = new WorldServerCreateAccountPopUpUiData(list, new CallbackType(delegate()
			{
				WorldServerSceneUiData uiData2 = new WorldServerSceneUiData(UiId.CreateLiveAccountUi, null);
				CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.WorldServerSceneUi, uiData2, null));
			}), 0f);
			CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(uiData, null));
		}
		else
		{
			this._parentUiCtrl.GetComponent<LogInSceneUiCtrl>().HandleClickCreateLiveAccountBt();
		}
		ClientViewConst._soundMgrCtrl.OneShotPlay("window_change");
	}

	private void HandleClickLiveAccountLoginBtCb()
	{
		this._parentUiCtrl.GetComponent<LogInSceneUiCtrl>().HandleClickLoginLiveAccountUiBt();
	}

	private void HandleResCreateEvent()
	{
		// Every caller that wants saved login data wiped goes through SaveMgr.Clear here.
		SaveMgr.Clear();
	}

	private void HandleClickSetupBt()
	{
		ClientViewConst._soundMgrCtrl.OneShotPlay("menu_open");
		PopUpUiData uiData = new SetupPopUpUiData();
		CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(uiData, null));
	}

	private void HandleClickAccountContactBt()
	{
		this.OpenLostAccountWeb();
	}

	private void OpenChinaSupportWeb()
	{
		Application.OpenURL(ClientViewConst._data.ChinaSupportWebUrl);
	}

	private void OpenLostAccountWeb()
	{
		string text = string.Empty;
		string text2 = string.Empty;
		string text3 = string.Empty;
		string str = string.Empty;
		string str2 = string.Empty;
		string text4 = string.Empty;
		// Each device value is Base64 encoded and then URL-escaped; a null or empty value becomes
		// an empty string.
		text = this.Base64UrlEncodingStr(UnityToAndroid.getUUID());
		text2 = this.Base64UrlEncodingStr(UnityToAndroid.getMacAddress());
		text3 = this.Base64UrlEncodingStr(UnityToAndroid.getPhoneNumber());
		// Languages not listed fall back to eng.
		switch (ClientViewConst._setupData._country)
		{
		case CommonDefine.LangType.Eng:
			str = "eng";
			break;
		case CommonDefine.LangType.Kor:
			str = "kor";
			break;
		case CommonDefine.LangType.Jpn:
			str = "jpn";
			break;
		case CommonDefine.LangType.Tcn:
			str = "tcn";
			break;
		case CommonDefine.LangType.Scn:
			str = "scn";
			break;
		case CommonDefine.LangType.Ger:
			str = "ger";
			break;
		default:
			str = "eng";
			break;
		}
		// Nation types 0 to 3 map to glo, kor, jpn and tcn; any other value falls back to glo.
		switch (ClientConstDataMgr.Instance._curNationType)
		{
		case 0:
			str2 = "glo";
			break;
		case 1:
			str2 = "kor";
			break;
		case 2:
			str2 = "jpn";
			break;
		case 3:
			str2 = "tcn";
			break;
		default:
			str2 = "glo";
			break;
		}
		// AccountContactData is formatted with six values, and only the app key depends on the
		// market. For example, Kor language on nation 0 with GooglePlay gives kor, glo and
		// CpiAppkeyGoogle as the last three. Any other market leaves text4 empty, so only the base
		// URL opens.
		if (ClientConstDataMgr.Instance._marketType == MarketType.GooglePlay)
		{
			text4 = string.Format(ClientViewConst._data.AccountContactData, new object[]
			{
				text,
				text2,
				text3,
				str,
				str2,
				ClientViewConst._data.CpiAppkeyGoogle
			});
		}
		else if (ClientConstDataMgr.Instance._marketType == MarketType.AppStore)
		{
			text4 = string.Format(ClientViewConst._data.AccountContactData, new object[]
			{
				text,
				text2,
				text3,
				str,
				str2,
				ClientViewConst._data.CpiAppkeyApple
			});
		}
		else if (ClientConstDataMgr.Instance._marketType == MarketType.Tstore)
		{
			text4 = string.Format(ClientViewConst._data.AccountContactData, new object[]
			{
				text,
				text2,
				text3,
				str,
				str2,
				ClientViewConst._data.CpiAppkeyTstore
			});
		}
		Application.OpenURL(string.Format("{0}{1}", ClientViewConst._urlData._lostAccountUrl, text4));
	}

	private void HandleChangeLangTypeEvent(EventArgs eventArgs)
	{
		// Applies only while the login scene is current. Turning each root off and on again makes
		// its components run their disable and enable steps, which redraws them in the new
		// language.
		if (this.GetRootUiCtrl()._curSceneUiId == UiId.LogInSceneUi)
		{
			if (RbDebug._setting._IsDevMode)
			{
				NGUITools.SetActive(this._devUi, false);
				NGUITools.SetActive(this._devUi, true);
				if (SaveMgr.IsExistAccountId())
				{
					this._accountIdIn.GetComponent<UIInput>().text = SaveMgr.LoadAccountId();
				}
			}
			else
			{
				NGUITools.SetActive(this._playableUi, false);
				NGUITools.SetActive(this._playableUi, true);
			}
			NGUITools.SetActive(this._setupBt, false);
			NGUITools.SetActive(this._setupBt, true);
			NGUITools.SetActive(this._accountContactBt, false);
			NGUITools.SetActive(this._accountContactBt, true);
		}
	}

	private string Base64UrlEncodingStr(string str)
	{
		byte[] array = null;
		string s = string.Empty;
		// Base64 of zero bytes is an empty string. For example, ab gives the bytes 61 62, which
		// encode to YWI= and escape to YWI%3D.
		if (string.IsNullOrEmpty(str))
		{
			array = System.Text.Encoding.UTF8.GetBytes(string.Empty);
			s = Convert.ToBase64String(array);
		}
		else
		{
			array = System.Text.Encoding.UTF8.GetBytes(str);
			s = Convert.ToBase64String(array);
			return WWW.EscapeURL(s);
		}
		return WWW.EscapeURL(s);
	}

	private void LoginCallback(FBResult result)
	{
		// A login error returns with no message. A session without a user id also sends nothing.
		if (result.Error != null)
		{
			return;
		}
		if (FB.IsLoggedIn)
		{
			this._accountId = FB.UserId;
			if (!string.IsNullOrEmpty(this._accountId))
			{
				this._accountType = 3;
				ClCvEventMgr.SendReqLogInEvent(new ClCvEventMgr.ReqLogInEventArgs(this._accountType, this._accountId, false, null), new EventHandlerWithArgs(this.HandleResLogInEvent));
			}
		}
	}
}
