/*
 * Hosts all pop-ups and decides which one is shown. Queued pop-up data is shown one at a time. The
 * id of the one showing is held in _curActivatedPopUpUiId, and its deactivate callback resets that
 * id to InvalidId so the next Update or enqueue can dequeue the next entry. Direct events, such as
 * message pop-ups, bypass the queue and the current id. The connecting and scene connecting views
 * are created in Init and switched on and off by their own events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PopUpUiManager : UiCtrl {
	
	/// <summary>
	/// FIFO of pop-ups waiting to be shown; the head stays in place while it is held back.
	/// </summary>
	private Queue<PopUpUiData> _activatePopUpUiDataQueue = new Queue<PopUpUiData>();
	/// <summary>
	/// InvalidId means no queued pop-up is showing.
	/// </summary>
	private UiId _curActivatedPopUpUiId = UiId.InvalidId;
	
	void Awake() {
		AwakeUi(UiId.PopUpUi);
	}
	
	void Update() {
		// Polling each frame picks up a held-back entry once its blocking condition ends.
		if (_curActivatedPopUpUiId == UiId.InvalidId) {
			ActivateNextPopUpUi();
		}
	}
	
	public override void Init(IUiInitData initData = null) {
		base.Init(initData);
		
		InstantiateUi(UiId.PopUpUi_ConnectingUi, null, true);
		InstantiateUi(UiId.PopUpUi_SceneConnectingUi, null, true);
		
		_uiCtrlDic[UiId.PopUpUi_ConnectingUi].Init();
		_uiCtrlDic[UiId.PopUpUi_SceneConnectingUi].Init();
		
		// The scene connecting view starts hidden until its activate event arrives.
		_uiCtrlDic[UiId.PopUpUi_SceneConnectingUi].Deactivate();
	}
	
	/// <summary>
	/// Hooks this manager's handlers into the static event callbacks of both event managers.
	/// </summary>
	protected override void InitEventHandler() {
		CvEventMgr.HandleMoveUiEventByPopUpUiMgr = HandleMoveUiEventByPopUpUiMgr;
		CvEventMgr.HandleDeactiveAllPopUpUiEvent = HandleDeactiveAllPopUpUiEvent;
		CvEventMgr.HandleActivateQueuedPopUpUiEvent = HandleActivateQueuedPopUpUiEvent;
		CvEventMgr.HandleActivatePopUpEvent = HandleActivatePopUpEvent;
		CvEventMgr.HandleActivateSceneConnectingPopUpUiEvent = HandleActivateSceneConnectingPopUpUiEvent;
		CvEventMgr.HandleDeactivateSceneConnectingPopUpUiEvent = HandleDeactivateSceneConnectingPopUpUiEvent;

		ClCvEventMgr.HandleActivateConnectingPopUpUiEvent = HandleActivateConnectingPopUpUiEvent;
		ClCvEventMgr.HandleDeactivateConnectingPopUpUiEvent = HandleDeactivateConnectingPopUpUiEvent;
		ClCvEventMgr.HandleActivateMsgPopUpUiEvent = HandleActivateMsgPopUpUiEvent;
	}
	
	protected override void UninitEventHandler() {
		base.UninitEventHandler();
	}
	
	public override void Activate() {
		base.Activate();
		
		// Entering the active state hides every child pop-up, so the host starts empty.
		foreach (UiCtrl uiCtrl in _uiCtrlDic.Values) {
			uiCtrl.Deactivate();
		}			
	}
	
	public override void Deactivate() {
		foreach (UiCtrl uiCtrl in _uiCtrlDic.Values) {
			uiCtrl.Deactivate();
		}
		
		base.Deactivate();
	}
	
	public UiId GetCurActivatePopUpUiId() {
		return _curActivatedPopUpUiId;
	}

	public bool IsActivePopUp() {
		bool ret = false;

		// Checks every entry and skips null ones; any active entry, including the connecting
		// views, makes the result true.
		foreach (KeyValuePair<UiId, UiCtrl> pair in _uiCtrlDic) {
			if (pair.Value == null) {
				continue;
			}
			
			if (pair.Value.IsActive()) {
				ret = true;
			}
		}

		return ret;
	}

	public bool IsActivePopUp(UiId uiId) {
		bool ret = false;

		if (_uiCtrlDic.ContainsKey(uiId)) {
			UiCtrl uiCtrl = _uiCtrlDic[uiId];

			if (uiCtrl != null) {
				ret = uiCtrl.IsActive();
			}
		}

		return ret;
	}
	
	private void DeactivatePopUpUiCb() {
		_curActivatedPopUpUiId = UiId.InvalidId;
	}
	
	private void ActivateNextPopUpUi() {
		if (_activatePopUpUiDataQueue.Count > 0) {
			PopUpUiData popUpUiData = _activatePopUpUiDataQueue.Peek();

			SceneEventUiNewCtrl sceneEventUiCtrl = GetSceneEventUiCtrl();

			// While a scene event runs, an aide notice at the head is held back, and because Peek
			// leaves it there, every entry behind it waits too.
			if (sceneEventUiCtrl != null && sceneEventUiCtrl.IsDoingSceneEvent()) {
				if (popUpUiData.GetType() == typeof(AideNoticePopUpUiCtrlData)) {
					return;
				}
			}

			popUpUiData = _activatePopUpUiDataQueue.Dequeue();
			// The id is set before ActivatePopUp, so a pop-up that closes at once inside that call
			// frees the queue through the callback.
			_curActivatedPopUpUiId = popUpUiData._uiId;
			// Passing DeactivatePopUpUiCb is what releases the queue when this pop-up closes.
			ActivatePopUp(popUpUiData._uiId, popUpUiData, DeactivatePopUpUiCb);
		}
	}
	
	private void HandleMoveUiEventByPopUpUiMgr(EventArgs eventArgs) {
		// Does the same work as the deactivate-all handler: hides every pop-up except the scene
		// connecting view, then drops the current id and all waiting entries.
		if (IsActive() == false) {
			Activate();	
		}
		
		foreach (UiCtrl uiCtrl in _uiCtrlDic.Values) {
			if (uiCtrl.GetUiId() == UiId.PopUpUi_SceneConnectingUi) {
				continue;
			}
			if (uiCtrl != null) {
				uiCtrl.Deactivate();
			}
		}
		
		// Resetting the id after the loop lets the next enqueued pop-up show at once.
		_curActivatedPopUpUiId = UiId.InvalidId;
		_activatePopUpUiDataQueue.Clear();
	}

	private void HandleDeactiveAllPopUpUiEvent(EventArgs eventArgs) {
		if (IsActive() == false) {
			Activate();	
		}
		
		foreach (UiCtrl uiCtrl in _uiCtrlDic.Values) {
			if (uiCtrl.GetUiId() == UiId.PopUpUi_SceneConnectingUi) {
				continue;
			}
			if (uiCtrl != null) {
				uiCtrl.Deactivate();
			}
		}
		
		_curActivatedPopUpUiId = UiId.InvalidId;
		_activatePopUpUiDataQueue.Clear();
	}
	
	/// <summary>
	/// Returns the live queue, not a copy, so callers can change what will be shown.
	/// </summary>
	public Queue<PopUpUiData> GetActivatePopUpUiDataQueue() {
		return _activatePopUpUiDataQueue; 
	}

	private void HandleActivateQueuedPopUpUiEvent(EventArgs eventArgs) {
		CvEventMgr.ActivateQueuedPopUpUiEventArgs activatePopUpUiEventArgs =
			eventArgs as CvEventMgr.ActivateQueuedPopUpUiEventArgs;			
		
		// The pop-up is queued, and the BGM call receives its ui id, before it is possibly shown.
		_activatePopUpUiDataQueue.Enqueue(activatePopUpUiEventArgs._uiData);
		
		ClientViewConst._soundMgrCtrl.BgmPlay(activatePopUpUiEventArgs._uiData._uiId, -1);

		// Shows it at once when nothing queued is showing; otherwise it waits for the current
		// pop-up's callback.
		if (_curActivatedPopUpUiId == UiId.InvalidId) {
			ActivateNextPopUpUi();
		}
	}

	private void HandleActivateConnectingPopUpUiEvent(EventArgs eventArgs) {
		if (_uiCtrlDic.ContainsKey(UiId.PopUpUi_ConnectingUi)) {
			UiCtrl uiCtrl = _uiCtrlDic[UiId.PopUpUi_ConnectingUi];
			
			ConnectingUiCtrl connectingUiCtrl = uiCtrl as ConnectingUiCtrl;
			
			connectingUiCtrl.ActivateAndUpdateUi();
		}
	}

	private void HandleDeactivateConnectingPopUpUiEvent(EventArgs eventArgs) {
		if (_uiCtrlDic.ContainsKey(UiId.PopUpUi_ConnectingUi)) {
			UiCtrl uiCtrl = _uiCtrlDic[UiId.PopUpUi_ConnectingUi];
			
			ConnectingUiCtrl connectingUiCtrl = uiCtrl as ConnectingUiCtrl;
			
			connectingUiCtrl.Deactivate();
		}
	}

	private void HandleActivateSceneConnectingPopUpUiEvent(EventArgs eventArgs) {
		if (_uiCtrlDic.ContainsKey(UiId.PopUpUi_SceneConnectingUi)) {
			UiCtrl uiCtrl = _uiCtrlDic[UiId.PopUpUi_SceneConnectingUi];
			
			SceneConnectingUiCtrl connectingUiCtrl = uiCtrl as SceneConnectingUiCtrl;
			
			connectingUiCtrl.ActivateAndUpdateUi();
		}
	}
	
	private void HandleDeactivateSceneConnectingPopUpUiEvent(EventArgs eventArgs) {
		if (_uiCtrlDic.ContainsKey(UiId.PopUpUi_SceneConnectingUi)) {
			UiCtrl uiCtrl = _uiCtrlDic[UiId.PopUpUi_SceneConnectingUi];
			
			SceneConnectingUiCtrl connectingUiCtrl = uiCtrl as SceneConnectingUiCtrl;
			
			connectingUiCtrl.Deactivate();
		}
	}

	private void HandleActivateMsgPopUpUiEvent(EventArgs eventArgs) {
		ClCvEventMgr.ActivateMsgPopUpUiEventArgs activateMsgPopUpUiEventArgs =
			eventArgs as ClCvEventMgr.ActivateMsgPopUpUiEventArgs;

		// Wraps the error text in a message pop-up closed by touch and shows it directly, outside
		// the queue and with no callback.
		MsgPopUpUiData msgPopUpUiData = new MsgPopUpUiData(UiId.PopUpUi_Msg,
			activateMsgPopUpUiEventArgs._errorStr, null, MsgPopUpUiType.CloseByTouch);

		ActivatePopUp(UiId.PopUpUi_Msg, msgPopUpUiData);
	}

	private void HandleActivatePopUpEvent(EventArgs eventArgs) {
		CvEventMgr.ActivatePopUpEventArgs activatePopUpEventArgs = 
		eventArgs as CvEventMgr.ActivatePopUpEventArgs;

		// Direct activation leaves the current id and the queue untouched, so this pop-up can show
		// on top of a queued one.
		ActivatePopUp(activatePopUpEventArgs._popUpUiData._uiId, activatePopUpEventArgs._popUpUiData);
	}

	private void ActivatePopUp(UiId popUpUiId, PopUpUiData popUpUiData, CallbackType cb = null) {
		// Instantiates the pop-up, takes its controller from _uiCtrlDic under the same id, and
		// runs Init before ActivateAndUpdateUi, the order subclasses rely on to cache child
		// controllers.
		InstantiateUi(popUpUiId, null, true);
		
		PopUpUiCtrl popUpUiCtrl = _uiCtrlDic[popUpUiId] as PopUpUiCtrl;

		popUpUiCtrl.Init();
		popUpUiCtrl.ActivateAndUpdateUi(popUpUiData, cb);
		
		popUpUiCtrl.ActivateAndUpdateAfterMove();
	}

	protected override void InitForTest() {
		base.InitForTest();

		// Test start-up runs full Init then Activate, which hides every child.
		Init();
		Activate();
	}
	
}
