/*
 * Boots the client from a scene component. Start prepares the resource loader and, when assigned,
 * the network system, then hooks the version-check event, an optional log-to-file callback and the
 * hack-detection event. Raising the version-check event sends a request. Its reply stores the
 * server API version, URLs and the invite flag. It then either shows a forced-update popup whose
 * button opens a store page and quits, or records bundle info and starts the Init coroutine, which
 * waits for bundles and the first UI before building ClientLogic and the title screen.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Ionic.Zlib;

public class Client : MonoBehaviour {
	
	public GameObject _clientView;
	public GameObject _networkSystemBehavior;
	
	private ClientLogic _clientLogic;
	/// <summary>
	/// Starts true and is overwritten by the version-check reply, which always runs before Init
	/// copies it into ClientLogic.
	/// </summary>
	private bool _inviteOff = true;
	
	void Awake(){
//		毎生成時の初期化でScene_Test禁止
		RbDebug._isSceneTest = false;
	}
	
	// Use this for initialization
	void Start () {
		// Done first because ClientConstDataMgr.Instance, used in the version-check reply, loads
		// its text assets through RbResources on first access.
		RbResources.Instance.Init(BundleCachingLoader.Instance, GameOption.Instance._useBundle);
		
		if(_networkSystemBehavior != null) {
			NetworkSystem.instance.Init(_networkSystemBehavior);
		}
		
		// Plain assignment, so it replaces any handler set before; no check starts until the event
		// is raised.
		ClCvEventMgr.HandleCheckVersionEvent = HandleCheckVersionEvent;
		
		if(RbDebug._setting._enableLogFile) {
			Application.RegisterLogCallback(HandleLog);
		}

		// 해킹 툴 감지
		SecureTypeForUnity.ISecureTypeWrapper.SecureTypeHackEvent += HandleSecureTypeHackEvent;
	}
	
	void OnEnable() {
	}
	
	void OnDisable() {
		if(RbDebug._setting._enableLogFile) {
			Application.RegisterLogCallback(null);
		}
	}
	
	void HandleLog(string logString, string stackTrace, LogType type) {
		// Only errors and exceptions keep their stack trace in the log file.
		if(type == LogType.Error || type == LogType.Exception) {
			RbDebug.PrintUnityLogToFile(logString, stackTrace);
		}
		else {
			RbDebug.PrintUnityLogToFile(logString, string.Empty);
		}
	}
	
	void HandleCheckVersionEvent(EventArgs eventArgs) {
		CheckVersion();
	}
	
	void CheckVersion() {
		ClSvEventMgr.Instance.SendCheckVersion(delegate(Entity.CheckVersionResult result)
		{
			//서버의 apiVersion을 갱신
			ClientResource.SetServerApiVersion(result.apiVersion);
			ClientResource.SetDevGroupId(result.devGroup);
			
			ClientViewConst.UpdateUrlData(result);
		
			ClientConstDataMgr.Instance._gameServerUrl = result.gameServerUrl;
			ClientConstDataMgr.Instance._apiVersion = result.apiVersion;
			
			_inviteOff = result.inviteOff;
			
			// 강제 업데이트.
			if(result.isForceUpdate) {
				// A forced update never reaches InitAfterVersionCheck, so the client goes no
				// further than this popup.
				List<BtData> btDataList = new List<BtData>();
				btDataList.Add(new BtData("update_button", HandleClickUpdateBtCb, true, true));
				
				string msg = CoreCapDbMgr.GetCap("version_failed");
				
				MsgPopUpUiData popUpUiData = new MsgPopUpUiData(UiId.PopUpUi_Msg, msg, btDataList, MsgPopUpUiType.CloseByTouch);
				CvEventMgr.SendActivatePopUpEvent(new CvEventMgr.ActivatePopUpEventArgs(popUpUiData));
			}
			else {
				InitAfterVersionCheck(result.bundleRev, result.bundleUrl);
			}
			
		});
	}
	
	void InitAfterVersionCheck(int bundleVersion, string bundleUrl) {
		// 번들 로딩완료 후 번들버전과 URL 저장
		ClientViewConst._setting._rootUiCtrl.SetBundleSimpleInfo(
			bundleVersion, bundleUrl);
		
		StartCoroutine(Init());
	}
	
	void HandleClickUpdateBtCb() {
		// A market type other than these three opens no page but still quits.
		if(ClientConstDataMgr.Instance._marketType == MarketType.AndroidGl) {
			Application.OpenURL(ClientViewConst._urlData._androidDownloadUrl);
		}
		else if(ClientConstDataMgr.Instance._marketType == MarketType.Tstore) {
			Application.OpenURL(ClientViewConst._urlData._tstoreDownloadUrl);
		}
		else if(ClientConstDataMgr.Instance._marketType == MarketType.AppStore) {
			Application.OpenURL(ClientViewConst._urlData._iosDownloadUrl);
		}
		
		Application.Quit();
	}
	
	IEnumerator Init()
	{
		// UI의 모든 초기화가 완료되기 전까지 대기합니다.
		while((RbResources.Instance.useBundle && !RbResources.Instance.bundleLoaded) ||
		      ClientViewConst._setting._rootUiCtrl._isWaitForSplashLoading ||
		      !ClientViewConst._setting._rootUiCtrl._initialUiInstantiated)
		{
			// Polls once per frame; the bundle condition only counts when bundles are in use.
			yield return null;
		}
		
		// DB 검증.
		if(RbDebug._setting._isDebug && RbDebug._setting._verifyDb) {
			Db.Instance.Verify();
		}
		
		// 클라 로직을 생성합니다.
		_clientLogic = new ClientLogic();
		_clientLogic.Init();
		_clientLogic._inviteOff = _inviteOff;
		
		if(_clientView != null){
			RootUiData rootUiData = new RootUiData(UiId.TitleSceneUi);
			_clientView.GetComponent<ClientView>().Init(rootUiData);
		}
	}

	void HandleSecureTypeHackEvent() {
		List<BtData> btDataList = new List<BtData>();
		btDataList.Add(new BtData("confirm", HandleClickConfirmBt, true, true));
		
		string msg = CoreCapDbMgr.GetCap("hacking_detected");
		
		MsgPopUpUiData popUpUiData = new MsgPopUpUiData(UiId.PopUpUi_Msg, msg, btDataList, MsgPopUpUiType.CloseByTouch);
		CvEventMgr.SendActivatePopUpEvent(new CvEventMgr.ActivatePopUpEventArgs(popUpUiData));
	}
	
	void HandleClickConfirmBt() {
		Application.Quit();
	}
}
