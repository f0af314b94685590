/*
 * Runs the EC currency shop tab. On each move into the tab, the market type picks one of two
 * paths. On MyCard, the tab shows a single MyCard entry and asks the server whether a MyCard
 * purchase finished. On other markets, it fetches native item details once, requests the EC item
 * list, and builds one row per item. Rows are kept only if their product id appears in the product
 * list, and they are sorted with special packs first, then by index. The same purchase check runs
 * again when the app returns to the foreground. The free-EC offer path opens a confirm popup that
 * calls the native offer screen.
 */
using UnityEngine;
using System.Collections.Generic;
using Entity;

public class ShopEmpireBankUiCtrl : UiCtrl {
#region Public변수
	/// <summary>
	/// Pool that supplies EC row objects. Unused pooled rows are deactivated, not destroyed.
	/// </summary>
	public PrefabLoader _ecItemContentsUiPl;
	public PrefabSlot _MyCardContentsUiSl;
	public GameObject _cpiReward;
#endregion

#region Private변수
	private MyCardContentsUiCtrl _myCardContentsUiCtrl;
	/// <summary>
	/// Row objects returned by the pool, reused on every UpdateUi.
	/// </summary>
	private List<GameObject> _ecItemContentsUiList = new List<GameObject>();
	/// <summary>
	/// Working copy of the server list. It is filtered and sorted in place before rows are bound.
	/// </summary>
	private List<EcItemCvData> _ecItemCvDataList = new List<EcItemCvData>();
#endregion
	
	public override void Init( IUiInitData initData = null ) {
		base.Init( initData );
		
		_uiId = UiId.Shop_EmpireBankUi;
	}
	
	#region Public함수
	protected override void InitEventHandler() {
		base.InitEventHandler();
		
		// Both handlers are removed in UninitEventHandler.
		CvEventMgr.HandleApplicationForegroundEvent = HandleApplicationForegroundEvent;
		CvEventMgr.HandleShopEmpireBankUiUpdateEvent = HandleShopEmpireBankUiUpdateEvent;
	}
	
	public override void ActivateAndUpdateAfterMove( IUiData uiData ) {
		base.ActivateAndUpdateAfterMove( uiData );

		_cpiReward.SetActive(true);
		
		if( ClientConstDataMgr.Instance._marketType == MarketType.MyCard )  {
			_ecItemContentsUiPl.gameObject.SetActive(false);
			_MyCardContentsUiSl.gameObject.SetActive(true);

			// The MyCard controller is looked up and initialized only the first time, but the
			// purchase check below runs on every move.
			if( _myCardContentsUiCtrl == null ) {
				_myCardContentsUiCtrl = _MyCardContentsUiSl._go.GetComponent<MyCardContentsUiCtrl>();
				_myCardContentsUiCtrl.Init();
				_myCardContentsUiCtrl.UpdateUi();
			}

			ClCvEventMgr.SendReqCheckBuyMyCardEvent(null, HandleResCheckBuyMyCardEvent);
		}
		else {
			_ecItemContentsUiPl.gameObject.SetActive(true);
			_MyCardContentsUiSl.gameObject.SetActive(false);

			// True when no item detail has been cached yet, so the native detail request happens
			// only until a value is stored.
			bool IsEmpireBankDetail = string.IsNullOrEmpty(ClientViewConst._setting._empireBankDetail);
			
			if( IsEmpireBankDetail ) {
				if(ClientConstDataMgr.Instance._marketType== MarketType.Tstore) {
					// The Tstore branch stores no return value, so on Tstore this request repeats
					// on every move while the cached detail stays empty.
					UnityToAndroid.TstoreGetItemDetail();
				} else {
					ClientViewConst._setting._empireBankDetail = UnityToAndroid.GoogleGetItemDetail();
				}
				
			}
			
			ClCvEventMgr.SendReqEcItemListEvent( HandleResEcItemListEvent, null );
		}
	}

	/// <summary>
	/// An external update event simply refetches the list, and the response rebuilds the rows.
	/// </summary>
	void HandleShopEmpireBankUiUpdateEvent( System.EventArgs eventArgs ) {
		ClCvEventMgr.SendReqEcItemListEvent( HandleResEcItemListEvent, null );
	}
	
	public override void Deactivate() {
		base.Deactivate();
	}

	public void UpdateUi(List<EcItemCvData> ecItemCvDataList, List<EcProduct> ecProductList) {
		// An empty server list shows a message and returns without clearing the cached data or the
		// existing rows.
		if( ecItemCvDataList.Count > 0 ) {
			_ecItemCvDataList.Clear();
			_ecItemCvDataList.AddRange( ecItemCvDataList );
		}
		else {
			ClientViewFunc.ActivateMsgPopUpUi( CapDbMgr.GetCap("shop_ecitem_not"), MsgPopUpUiType.CloseByTouch );
			return;
		}

		// Removes items whose product id is missing from ecProductList, so every bound row has a
		// product to display.
		BinaryEcProductCvDataList(ref _ecItemCvDataList, ecProductList);
		_ecItemCvDataList.Sort(CompareSpecialPack);

		// 상품정보에 의해 할당
		_ecItemContentsUiPl.GetGoList( _ecItemCvDataList.Count, _ecItemContentsUiList );
		// Rows past the data count are deactivated, so a shorter list hides the rows left over
		// from a longer one.
		for( int i = 0; i < _ecItemContentsUiList.Count; ++i ) {
			EcItemContentsUiCtrl ecItemContentsUiCtrl = _ecItemContentsUiList[i].GetComponent<EcItemContentsUiCtrl>();
			
			if( i < _ecItemCvDataList.Count ) {
				EcItemCvData ecItemCvData = _ecItemCvDataList[i];
				ecItemContentsUiCtrl.ActivateAndUpdateUi( ecItemCvData, ecProductList );
			}
			else {
				ecItemContentsUiCtrl.Deactivate();
			}
		}
	}
	
	public override void Reset() {
		base.Reset();
	}
	#endregion
	
	#region Private함수
	protected override void UninitEventHandler() {
		base.UninitEventHandler();
		
		CvEventMgr.HandleApplicationForegroundEvent -= HandleApplicationForegroundEvent;
		CvEventMgr.HandleShopEmpireBankUiUpdateEvent -= HandleShopEmpireBankUiUpdateEvent;
	}
	
	protected override void HandleEscapeKeyEvent() {
		base.HandleEscapeKeyEvent();
		
		// The root controller can block escape navigation, for example while a popup is open.
		if( GetRootUiCtrl().CanMoveUiByEscapeKey() == false ) {
			return;
		}
		
		CvEventMgr.SendMoveUiEvent( this, new CvEventMgr.MoveUiEventArgs(UiId.HomeUi, null, null) );
	}
	
	protected void HandleResEcItemListEvent( System.EventArgs eventArgs ) {
		ClCvEventMgr.ResEcItemListEventArgs args = eventArgs as ClCvEventMgr.ResEcItemListEventArgs;

		// The time-sale popup is queued before the rows are rebuilt.
		if( args._ecTimeSaleProductList != null && args._ecTimeSaleProductList.Count > 0 ) { // EC 시간할인 팝업 노출
			PopUpUiData popUpUiData = new TimeSaleEventPopUpUiData( args._ecTimeSaleProductList );
			CvEventMgr.SendActivateQueuedPopUpUiEvent( new CvEventMgr.ActivateQueuedPopUpUiEventArgs( popUpUiData, null ) );
		}
		
		UpdateUi( args._ecItemCvDataList, args._ecProductList );
	}
	
	/// <summary>
	/// Example: indices 3, 5 (special pack) and 2 sort as 5, 2, 3, because special packs come first
	/// and ties fall back to ascending index.
	/// </summary>
	int CompareSpecialPack(EcItemCvData left, EcItemCvData right) {
		int compare = 0;
		
		/* 스페셜팩을 먼저 찾음 */
		bool spPack_L = IsSpecialPack(left);
		bool spPack_R = IsSpecialPack(right);
		if(spPack_L == true && spPack_R == false)
			compare = -1;
		else if(spPack_L == false && spPack_R == true)
			compare = 1;
		else {
			/* 인덱스로 정렬 */
			if (left._index < right._index)
				compare = -1;
			else if (left._index > right._index)
				compare = 1;
			else
				compare = 0;
		}
		
		return compare;
	}
	
	bool IsSpecialPack(EcItemCvData ecItemCvData) {
		
		bool findFlag = false;
		
		// When the package product list is null, no item counts as a special pack and the sort is
		// by index only.
		List<ECPackageProduct> ecPackageProduct = ClCvCommonInterface.Instance._clCtrl._clientLogic._eCPackageProduct;
		if(ecPackageProduct != null) {
			string productId = ProductIdDbMgr.Instance.GetProductId(ecItemCvData._index);
			foreach( ECPackageProduct e in ecPackageProduct ) {
				if (e.productCode == productId) {
					findFlag = true;
					break;
				}
			}
		}
		
		return findFlag;
		
	}
	
	private void BinaryEcProductCvDataList(ref List<EcItemCvData> ecItemCvDataList, List<EcProduct> ecProductList) {
		// The loop runs backwards so that RemoveAt does not shift entries that have not been
		// checked yet.
		for (int i = ecItemCvDataList.Count - 1; i >= 0; --i) {
			string productId = ProductIdDbMgr.Instance.GetProductId(ecItemCvDataList[i]._index);
			bool findProductIdFlag = CheckProductIdEcProductList(productId, ecProductList);

			if (findProductIdFlag)
				continue;

			ecItemCvDataList.RemoveAt(i);
		}
	}
	
	private bool CheckProductIdEcProductList(string productId, List<EcProduct> ecProductList) {
		bool findFlag = false;
		
		foreach( EcProduct e in ecProductList ) {
			if( e.productCode == productId ) {
				findFlag = true;
				break;
			}
		}
		
		return findFlag;
	}

	// 테스트 코드
	protected override void InitForTest() {
		base.InitForTest();
		
		Init();
		ActivateAndUpdateAfterMove(null);
	}

	#endregion
	
	/* 유니티 -> Android : CPI 리워드 호출 */
	void HandleRewardCpiClick ()
	{
		// Queues a confirm popup for the free EC offer. Its cancel button has no callback.
		ClientViewConst._soundMgrCtrl.OneShotPlay( "system_new_popup" );
		
		List<BtData> btDataList = new List<BtData> ();
		btDataList.Add (new BtData ("confirm", HandleClickConfirmBtCb));
		btDataList.Add (new BtData ("cancel", null));

		string line0 = CapDbMgr.GetCap("confirm_shop_free_ec");
		string line1 = CapDbMgr.GetCap("popup_acquired_ec_warning_detail");

		ShopMsgPopUpUiData shopMsgPopUpUiData = new ShopMsgPopUpUiData( UiId.PopUpUi_ShopMsg,
		                                                               line0,
		                                                               line1,
		                                                               string.Empty,
		                                                               btDataList,
		                                                               null );
		CvEventMgr.SendActivateQueuedPopUpUiEvent( new CvEventMgr.ActivateQueuedPopUpUiEventArgs( shopMsgPopUpUiData, null ) );
	}	

	void HandleClickConfirmBtCb() {
		UnityToAndroid.ShowOfferScreen ();
	}

	void HandleApplicationForegroundEvent(System.EventArgs eventArgs) {
		// Only the MyCard market checks for a purchase made outside the app.
		if( ClientConstDataMgr.Instance._marketType != MarketType.MyCard ) return;
		ClCvEventMgr.SendReqCheckBuyMyCardEvent(eventArgs, HandleResCheckBuyMyCardEvent);
	}

	void HandleResCheckBuyMyCardEvent(System.EventArgs eventArgs) {
		ClCvEventMgr.ResCheckBuyMyCardEventArgs args = eventArgs as ClCvEventMgr.ResCheckBuyMyCardEventArgs;
		
		// Error 2 returns without any popup. Error 0 updates the player's EC and shows the bought
		// count. Error 3 shows the fail text. Any other code leaves the message empty, and the
		// popup is still opened.
		if (args._error == 2) {
			// 앱 내 웹뷰 중 리턴
			return;
		}
		
		string popUpMsgString = string.Empty;
		if (args._error == 0) {
			// 구입 성공
			popUpMsgString = CapDbMgr.GetCap("mycard_buy_success", args._buyCnt);
			ClCvCommonInterface.Instance._clCtrl._clientLogic._player.UpdateEc(args._finalEC);
		} else if (args._error == 3) {
			// 구입 취소
			popUpMsgString = CapDbMgr.GetCap("mycard_buy_fail");
		} else if (args._error == 1) {
			// 네트워크 에러
		}
		
		ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(popUpMsgString);
	}
	
}
