/*
 * Hosts the shop scene and its item and EC tabs. Activate requests the native EC item list and
 * gift, finds the AndroidToUnity listener, and deactivates all child UIs. After a move, the tab
 * chosen by the move data (or the item tab by default) is checked through the menu. The event
 * badges and the resource bar are also refreshed. Every tick, the listener's CPI result flag is
 * polled and sent to the server, and the response shows a reward popup and refreshes the resource
 * bar.
 */
using UnityEngine;

public class ShopSceneUiCtrl : SceneUiCtrl {
#region Public변수
	public ShopMenuUiCtrl _shopMenuUiCtrl;
	public GameObject _itemShopEventSp;
	public GameObject _ecShopEventSp;
	
	public UILabel _ecLb;
	public UILabel _moneyLb;
#endregion

#region Private변수
	/// <summary>
	/// Found in Activate and read in UpdateUiPerTick, so a tick must not run before Activate.
	/// </summary>
	private GameObject GVListener;
	/// <summary>
	/// Stays -1 until a move names a known tab. Other ids keep the previous value.
	/// </summary>
	private int _currentMenuIndex = -1;
	bool isItemListNull;

	ShopSceneUiData _shopSceneUiData;
#endregion
	
	void Awake() {
		AwakeUi( UiId.ShopSceneUi );
	}

	public override void Init( IUiInitData initData = null ) {
		base.Init( initData );
	}

	#region Public함수
	protected override void InitEventHandler() {
		base.InitEventHandler();
		CvEventMgr.HandleUpdateResourcesBarUiEvent = HandleUpdateResourcesBarUi;
	}

	public override void Uninit() {
		base.Uninit();
	}

	public override void Activate() {
		base.Activate();

		ClientCommonFunc.GetAndroidEmireBankItemList();

		GVListener = GameObject.Find ("AndroidToUnity");
		UnityToAndroid.requestRalratiaGift ();

		// Every child starts deactivated, and the menu selection later activates one of them.
		foreach(UiCtrl childUiCtrl in _uiCtrlDic.Values) {
			childUiCtrl.Deactivate();
		}
	}
	
	public override void ActivateAndUpdateAfterMove( IUiData uiData ) {
		base.ActivateAndUpdateAfterMove( uiData );

		UiId initChildUiId = UiId.InvalidId;
		// With no move data, the item tab opens.
		if( uiData != null ) {
			_shopSceneUiData = uiData as ShopSceneUiData;
			initChildUiId = _shopSceneUiData._initChildUiId;
		}
		else {
			initChildUiId = UiId.Shop_ItemUi;
		}
		
		switch( initChildUiId ) {
		case UiId.Shop_ItemUi:
			_currentMenuIndex = 0;
			break;
		case UiId.Shop_EmpireBankUi:
			_currentMenuIndex = 1;
			break;
		default:
			break;
		}
		
		// 탭이 이미 활성화된 상태에서 다른 팝업위에서 갱신후 무브되었을 경우 공통의 메뉴작업을 하기 위함
		_shopMenuUiCtrl.SetChecked(_currentMenuIndex);
		
		bool itemShopEventActive = false;
		if( ClCvCommonInterface.Instance._clCtrl.IsItemShopEvent() == true ) {
			itemShopEventActive = true;
		}
		_itemShopEventSp.SetActive( itemShopEventActive );
		
		bool ecShopEventActive = false;
		if( ClCvCommonInterface.Instance._clCtrl.IsEcShopEvent() == true ) {
			ecShopEventActive = true;
		}
		_ecShopEventSp.SetActive( ecShopEventActive );
		
		UpdateResourcesBar();
		
	}
	
	public void UpdateResourcesBar() {
		_ecLb.text = ClCvCommonInterface.Instance._clCtrl.GetEc().ToString();
		_moneyLb.text = ClCvCommonInterface.Instance._clCtrl.GetMoney().ToString();
	}
	
	public override void Deactivate() {
		base.Deactivate();
	}
	
	protected override void UpdateUiPerTick() {
		base.UpdateUiPerTick();

		// The flag is cleared before the request, so each CPI result is sent once.
		if (GVListener.GetComponent<AndroidToUnity>().CPIResultOK) {
			GVListener.GetComponent<AndroidToUnity>().CPIResultOK = false;
			string inCPI = GVListener.GetComponent<AndroidToUnity>().CPI;
			Debug.Log ("CPIResultOK true / CPI:" + inCPI);
			ClCvEventMgr.SendReqRewardCpiEvent(new ClCvEventMgr.ReqRewardCpiEventArgs(inCPI), HandleResRewardCpiEvent);
		}
	}

	public override void Reset() {
		base.Reset();
	}

	void HandleResRewardCpiEvent(System.EventArgs eventArgs) {
		ClCvEventMgr.ResRewardCpiEventArgs args = eventArgs as ClCvEventMgr.ResRewardCpiEventArgs;
		
		string cap = CapDbMgr.GetCap("reward_cpi", args._delta);
		ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(cap, null);
		
		// The resource bar is refreshed through the event so that any listener of that event
		// updates too.
		CvEventMgr.SendUpdateResourcesBarUiEvent(null);
		
		CvEventMgr.HandleDeactivateSceneConnectingPopUpUiEvent(null);
	}
	
	void HandleUpdateResourcesBarUi( System.EventArgs eventArgs ) {
		UpdateResourcesBar();
	}

	public void HandleClickMenuBtEvent( int menuIndex ) {
		UiId nextUiId = UiId.InvalidId;
		IUiData uiData = null;
		switch( menuIndex ) {
		case 0:
			nextUiId = UiId.Shop_ItemUi;
			// Child data is handed only to the first tab move and then cleared, so later tab
			// switches pass null.
			if( _shopSceneUiData != null ) {
				uiData = _shopSceneUiData._childUiData;
				_shopSceneUiData._childUiData = null;
			}
			break;
		case 1:
			nextUiId = UiId.Shop_EmpireBankUi;
			if( _shopSceneUiData != null ) {
				uiData = _shopSceneUiData._childUiData;
				_shopSceneUiData._childUiData = null;
			}
			break;
		default:
			break;
		}
		
		MoveUi( nextUiId, uiData );
	}
#endregion

#region Private함수
#endregion
}
