/*
 * Runs the title screen. On activation it restores the effect volume and starts a coroutine that
 * may first hold a game content info screen. The coroutine then fills the server and version
 * labels, loads the title textures and shows news banners. Taps are ignored until the hold ends; a
 * tap hides the screen and either moves to the login scene or logs in at once, based on the saved
 * account type. A successful login goes through world server transfer or country selection, then
 * to a mission or the home UI; failures clear the saved account and return to login.
 */
using static CommonDefine;
using Facebook;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class TitleSceneUiCtrl : SceneUiCtrl
{
	public GameObject _gameContentInfoUi;

	public GameObject _serverSelectBt;

	public UILabel _serverLb;

	public UILabel _serverTitleLb;

	public UILabel _movieLb;

	public UILabel _logoutLb;

	public UILabel _touchLb;

	public UITexture _titleTx;

	public UITexture _companyLogoTx;

	public UITexture _titleNameTx;

	public UITexture _gameContentRatingTx;

	public UITexture _PrivacyPolicyTx;

	public UIButton _PrivacyPolicyBt;

	public UILabel _versionLb;

	/// <summary>
	/// True while the content info screen is held; OnClick does nothing until UpdateUi clears it.
	/// </summary>
	private bool _isWaitingGameContentsInfo;

	private void Awake()
	{
		this.AwakeUi(UiId.TitleSceneUi);
	}

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);
		// Assigned with =, so it replaces any handler already in that static slot.
		ClCvEventMgr.HandleResEnterMissionEvent = new EventHandlerWithArgs(this.HandleResEnterMissionEvent);
	}

	protected override void InitEventHandler()
	{
		base.InitEventHandler();
		CvEventMgr.HandleChangeLangTypeEvent += new EventHandlerWithArgs(this.HandleChangeLangTypeEvent);
	}

	protected override void UninitEventHandler()
	{
		base.UninitEventHandler();
		// Removing with a new delegate works because delegates compare equal by target and method.
		CvEventMgr.HandleChangeLangTypeEvent -= new EventHandlerWithArgs(this.HandleChangeLangTypeEvent);
	}

	public override void ActivateAndUpdateAfterMove(IUiData uiData)
	{
		base.ActivateAndUpdateAfterMove(uiData);
	}

	public override void Activate()
	{
		base.Activate();
		ClientViewConst._setupData.SeVolume = SaveMgr.LoadSeVolume();
		// Listener volume is a fifth of the saved value, so a saved 1.0 gives 0.2; it scales all
		// audio, not only effects.
		AudioListener.volume = ClientViewConst._setupData.SeVolume * 0.2f;
		RootUiCtrl rootUiCtrl = base.GetRootUiCtrl();
		rootUiCtrl.GetUiCtrlDic()[UiId.BundleDownloadUi].Deactivate();
		base.StartCoroutine(this.UpdateUi());
		// With the debug flag set, the camera is re-enabled directly; otherwise the scene
		// connecting popup handler is invoked to close that popup.
		if (RbDebug._setting._isSceneLoadCameraOff)
		{
			UICamera.mainCamera.enabled = true;
		}
		else
		{
			CvEventMgr.HandleDeactivateSceneConnectingPopUpUiEvent(null);
		}
		NGUITools.SetActive(this._serverSelectBt, true);
		// Facebook SDK init; its completion callback does nothing.
		FB.Init(new InitDelegate(this.OnFBInitComplete), null, null);
	}

	public override void Deactivate()
	{
		base.Deactivate();
		Db.Instance.PreLoad(DbId.EnemyDb);
		UnityToAndroid.hideAllNewsBanner();
	}

	private IEnumerator UpdateUi()
	{
		// The content info screen is held for Tstore builds, or on nation type 1 when the country
		// is Korean.
		if (ClientConstDataMgr.Instance._marketType == MarketType.Tstore || (ClientConstDataMgr.Instance._curNationType == 1 && ClientViewConst._setupData._country == LangType.Kor))
		{
			this._isWaitingGameContentsInfo = true;
			if (ClientViewConst._setupData._country == LangType.Kor)
			{
				SpriteLoader.LoadSprite(this._gameContentRatingTx, ResourcesDbMgr.GetPath("icn_game_content_rating"), null);
			}
			if (RbDebug._setting._isDebug && !RbDebug._setting._ShowLogo)
			{
				// Writes the shared setting, so the hold stays zero for every later run, not only
				// this one.
				ClientViewConst._setting._GameContentInfoDisplayTime = 0f;
			}
			yield return new WaitForSeconds(ClientViewConst._setting._GameContentInfoDisplayTime);
		}
		this._gameContentInfoUi.SetActive(false);
		this._isWaitingGameContentsInfo = false;
		// Lets the root UI stop waiting for the splash once the hold is over.
		ClientViewConst._setting._rootUiCtrl._isWaitForSplashLoading = false;
		this._serverLb.text = ClientViewFunc.GetGameServerStr(ClientConstDataMgr.Instance._curNationType);
		this._versionLb.text = UnityToAndroid.getAppVersion();
		SpriteLoader.LoadSprite(this._titleNameTx, ResourcesDbMgr.GetPath("main_title_name"), null);
		SpriteLoader.LoadSprite(this._companyLogoTx, ResourcesDbMgr.GetPath("ixnorix_in_gamelogo"), null);
		SpriteLoader.LoadSprite(this._titleTx, ResourcesDbMgr.GetPath("img_loadingpage_main"), null);
		if (ClientViewConst._setupData._country == LangType.Kor)
		{
			SpriteLoader.LoadSprite(this._PrivacyPolicyTx, ResourcesDbMgr.GetPath("Privacy Policy"), null);
		}
		else
		{
			NGUITools.SetActive(this._PrivacyPolicyBt.gameObject, false);
		}
		// Any market other than Tstore uses the Google banners; the part banner follows one second
		// after the update banner.
		if (ClientConstDataMgr.Instance._marketType == MarketType.Tstore)
		{
			UnityToAndroid.showNewsBanner(true, ClientViewConst._data.RalratiaBannerUpdateTstore);
			base.StartCoroutine(this.ShowRalratiaBannerPart(1f));
		}
		else
		{
			UnityToAndroid.showNewsBanner(true, ClientViewConst._data.RalratiaBannerUpdateGoogle);
			base.StartCoroutine(this.ShowRalratiaBannerPart(1f));
		}
	}

	public void OnClick()
	{
		if (!this._isWaitingGameContentsInfo)
		{
			ClientViewConst._soundMgrCtrl.OneShotPlay("slot_slotstop2");
			this.HandleTitleClick();
		}
	}

	protected override void HandleEscapeKeyEvent()
	{
		base.HandleEscapeKeyEvent();
		// Escape first hides a visible update banner and stops there. Only when none is showing
		// can it exit the game, and then only if no exit popup is up and the root UI allows moving
		// by escape.
		if (ClientConstDataMgr.Instance._marketType == MarketType.Tstore)
		{
			if (UnityToAndroid.isNewsBannerVisible(ClientViewConst._data.RalratiaBannerUpdateTstore))
			{
				UnityToAndroid.showNewsBanner(false, ClientViewConst._data.RalratiaBannerUpdateTstore);
				return;
			}
		}
		else if (UnityToAndroid.isNewsBannerVisible(ClientViewConst._data.RalratiaBannerUpdateGoogle))
		{
			UnityToAndroid.showNewsBanner(false, ClientViewConst._data.RalratiaBannerUpdateGoogle);
			return;
		}
		if (!base.GetRootUiCtrl()._isGameExitPopup)
		{
			if (base.GetRootUiCtrl().CanMoveUiByEscapeKey())
			{
				UnityToAndroid.GameExit();
			}
		}
	}

	private void HandleTitleClick()
	{
		// The screen is hidden before the login step starts.
		base.gameObject.SetActive(false);
		this.GoToLoginScene();
	}

	private void HandleClickServerSelectBt()
	{
		// After a server is chosen, the title UI is refreshed, including the content info hold
		// when it applies, and a server change request is sent.
		CallbackType callback = new CallbackType(() =>
		{
			base.StartCoroutine(this.UpdateUi());
			ClCvEventMgr.SendReqChangGameServerEvent(null, null);
		});
		PopUpUiData uiData = new ServerSelectPopUpUiData(callback);
		ClientViewConst._soundMgrCtrl.PlayEffectSound("system_button");
		CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(uiData, null));
	}

	private void HandleClickMoviePlayBt()
	{
		ClientViewConst._soundMgrCtrl.PlayEffectSound("system_button");
		// Any input cancels the movie; black fills the area around it.
		Handheld.PlayFullScreenMovie("IntroMovie.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
	}

	private void GoToLoginScene()
	{
		// Saved account types 1, 3 and 4 log in at once with the saved id, and type 4 also sends
		// the saved password. Types -1, 0, 2 and any other value go to the login scene.
		int num = SaveMgr.LoadAccountType();
		string accountId = SaveMgr.LoadAccountId();
		if (num == -1)
		{
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.LogInSceneUi, null, null));
		}
		else if (num == 0)
		{
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.LogInSceneUi, null, null));
		}
		else if (num == 2)
		{
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.LogInSceneUi, null, null));
		}
		else if (num == 3)
		{
			ClCvEventMgr.ReqLogInEventArgs reqLogInArgs = new ClCvEventMgr.ReqLogInEventArgs(3, accountId, true, null);
			ClCvEventMgr.SendReqLogInEvent(reqLogInArgs, new EventHandlerWithArgs(this.HandleResLogInEvent));
		}
		else if (num == 4)
		{
			ClCvEventMgr.ReqLogInEventArgs reqLogInArgs2 = new ClCvEventMgr.ReqLogInEventArgs(4, accountId, true, SaveMgr.LoadPassword());
			ClCvEventMgr.SendReqLogInEvent(reqLogInArgs2, new EventHandlerWithArgs(this.HandleResLogInEvent));
		}
		else if (num == 1)
		{
			ClCvEventMgr.ReqLogInEventArgs reqLogInArgs3 = new ClCvEventMgr.ReqLogInEventArgs(1, accountId, true, null);
			ClCvEventMgr.SendReqLogInEvent(reqLogInArgs3, new EventHandlerWithArgs(this.HandleResLogInEvent));
		}
		else
		{
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.LogInSceneUi, null, null));
		}
	}

	private void HandleResLogInEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ResLogInEventArgs resLogInEventArgs = eventArgs as ClCvEventMgr.ResLogInEventArgs;
		// Every error clears the saved account. Error 6 first shows the device_not_match popup,
		// whose confirm also moves to login; any other error moves to login at once.
		if (resLogInEventArgs._errorCode != 0)
		{
			if (resLogInEventArgs._errorCode == 6)
			{
				List<BtData> list = new List<BtData>();
				list.Add(new BtData("confirm", new CallbackType(this.HandleLoginErroeEvent), true, false));
				string cap = CapDbMgr.GetCap("device_not_match", new object[0]);
				MsgPopUpUiData defaultPopUpUiData = new MsgPopUpUiData(UiId.PopUpUi_Msg, cap, list, MsgPopUpUiType.CloseByTouch, null, false, 0f, false);
				CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(defaultPopUpUiData, null));
				SaveMgr.AccountClear();
			}
			else
			{
				CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.LogInSceneUi, null, null));
				SaveMgr.AccountClear();
			}
		}
		else if (resLogInEventArgs._needCharSelect)
		{
			// When a character must be chosen, the screen is only hidden; no UI move is sent here.
			base.gameObject.SetActive(false);
		}
		else
		{
			this.CheckTransferWorldServer(resLogInEventArgs._missionId);
		}
	}

	/// <summary>
	/// On any server but nation type 0 the world server transfer screen appears first. Both its
	/// callbacks return to the login scene: cancel, and going on with the account that the world
	/// server holds already, which must log in there (the server switch cleared the saved account).
	/// </summary>
	private void CheckTransferWorldServer(int missionId)
	{
		if (ClientConstDataMgr.Instance._curNationType != 0)
		{
			string gameServerStr = ClientViewFunc.GetGameServerStr(ClientConstDataMgr.Instance._curNationType);
			WorldServerTransferUiData uiData = new WorldServerTransferUiData(gameServerStr, new CallbackType(() =>
			{
				CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.LogInSceneUi, null, null));
			}), new EventHandlerWithArgs((EventArgs eventArgs) =>
			{
				CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.LogInSceneUi, null, null));
			}));
			// This branch does not use missionId; the country check and the mission or home move
			// happen only on nation type 0.
			WorldServerSceneUiData defaultSceneUiData = new WorldServerSceneUiData(UiId.WorldServer_TransferUi, uiData);
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.WorldServerSceneUi, defaultSceneUiData, null));
			ClientViewConst._soundMgrCtrl.OneShotPlay("window_change");
		}
		else
		{
			this.CheckSelectCountry(missionId);
		}
	}

	private void CheckSelectCountry(int missionId)
	{
		// A null or empty country code on the player opens country selection, and its result is
		// stored on the player before moving on; otherwise the move happens directly.
		if (string.IsNullOrEmpty(ClCvCommonInterface.Instance._clCtrl._clientLogic._player._countryCode))
		{
			WorldServerSelectCountryUiData uiData = new WorldServerSelectCountryUiData(new EventHandlerWithArgs((EventArgs eventArgs) =>
			{
				ClCvEventMgr.ResSelectCountryEventArgs resSelectCountryEventArgs = eventArgs as ClCvEventMgr.ResSelectCountryEventArgs;
				ClCvCommonInterface.Instance._clCtrl._clientLogic._player.UpdateCountryCode(resSelectCountryEventArgs._countryCode);
				this.MoveUiEvent(missionId);
			}), false, null);
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.WorldServer_SelectCountryUi, uiData, null));
		}
		else
		{
			this.MoveUiEvent(missionId);
		}
	}

	private void MoveUiEvent(int missionId)
	{
		// A missionId of -1 leads to the home UI; any other id opens that mission, with
		// LogInSceneUi passed as its second argument.
		if (missionId != -1)
		{
			MissionUiData missionUiData = new MissionUiData(missionId, UiId.LogInSceneUi, BattleResultType.InvalidResultType, 0L, false, false, 0);
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.MissionUi, missionUiData, null));
		}
		else
		{
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.HomeUi, null, null));
		}
	}

	private void HandleResEnterMissionEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ResEnterMissionEventArgs resEnterMissionEventArgs = eventArgs as ClCvEventMgr.ResEnterMissionEventArgs;
		// Only a Done result moves on; the mission UI gets MissionSelectSceneUi and the maximum
		// mode settings from the response.
		if (resEnterMissionEventArgs._enterMissionType == EnterMissionResultType.Done)
		{
			MissionUiData uiData = new MissionUiData(resEnterMissionEventArgs._missionId, UiId.MissionSelectSceneUi, BattleResultType.InvalidResultType, 0L, false, resEnterMissionEventArgs._isMaximumMode, resEnterMissionEventArgs._maximumModeComboCount);
			CvEventMgr.MoveUiEventArgs eventArgs2 = new CvEventMgr.MoveUiEventArgs(UiId.MissionUi, uiData, null);
			CvEventMgr.SendMoveUiEvent(this, eventArgs2);
		}
	}

	private void HandleClickLogOutBt()
	{
		ClientViewConst._soundMgrCtrl.PlayEffectSound("system_button");
		// Confirm clears the saved account and logs out of Facebook when logged in; cancel does
		// nothing.
		List<BtData> list = new List<BtData>();
		list.Add(new BtData("confirm", new CallbackType(this.HandleClickLogoutPopUpBtCb), true, false));
		list.Add(new BtData("cancel", new CallbackType(this.HandleClickCancelBtCb), true, false));
		string cap = CapDbMgr.GetCap("popup_logout_msg", new object[0]);
		MsgPopUpUiData defaultPopUpUiData = new MsgPopUpUiData(UiId.PopUpUi_Msg, cap, list, MsgPopUpUiType.CloseByTouch, null, false, 0f, false);
		CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(defaultPopUpUiData, null));
	}

	private void HandleLoginErroeEvent()
	{
		CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.LogInSceneUi, null, null));
		// Clears the account again, after HandleResLogInEvent has already cleared it.
		SaveMgr.AccountClear();
	}

	private void HandleChangeLangTypeEvent(EventArgs eventArgs)
	{
		// Each label is turned off and back on, which reruns its components' disable and enable
		// handling; all of them end active.
		NGUITools.SetActive(this._movieLb.gameObject, false);
		NGUITools.SetActive(this._logoutLb.gameObject, false);
		NGUITools.SetActive(this._touchLb.gameObject, false);
		NGUITools.SetActive(this._serverLb.gameObject, false);
		NGUITools.SetActive(this._serverTitleLb.gameObject, false);
		NGUITools.SetActive(this._movieLb.gameObject, true);
		NGUITools.SetActive(this._logoutLb.gameObject, true);
		NGUITools.SetActive(this._touchLb.gameObject, true);
		NGUITools.SetActive(this._serverLb.gameObject, true);
		NGUITools.SetActive(this._serverTitleLb.gameObject, true);
		SpriteLoader.LoadSprite(this._titleNameTx, ResourcesDbMgr.GetPath("main_title_name"), null);
		this._serverLb.text = ClientViewFunc.GetGameServerStr(ClientConstDataMgr.Instance._curNationType);
		// Privacy button visibility follows the country, as in UpdateUi.
		if (ClientViewConst._setupData._country == LangType.Kor)
		{
			NGUITools.SetActive(this._PrivacyPolicyBt.gameObject, true);
		}
		else
		{
			NGUITools.SetActive(this._PrivacyPolicyBt.gameObject, false);
		}
	}

	private void HandleClickPrivacyPolicyTx()
	{
		Application.OpenURL(ClientViewConst._data.PrivacyPolicyUrl);
	}

	private void HandleClickCancelBtCb()
	{
	}

	private void HandleClickLogoutPopUpBtCb()
	{
		SaveMgr.AccountClear();
		if (FB.IsLoggedIn)
		{
			FB.Logout();
		}
	}

	private IEnumerator ShowRalratiaBannerPart(float time)
	{
		// Waits the given number of seconds before showing the market's part banner.
		yield return new WaitForSeconds(time);
		if (ClientConstDataMgr.Instance._marketType == MarketType.Tstore)
		{
			UnityToAndroid.showNewsBanner(true, ClientViewConst._data.RalratiaBannerPartTstore);
		}
		else
		{
			UnityToAndroid.showNewsBanner(true, ClientViewConst._data.RalratiaBannerPartGoogle);
		}
		yield break;
	}

	private void OnFBInitComplete()
	{
	}
}
