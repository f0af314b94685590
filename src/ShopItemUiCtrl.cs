/*
 * Each move to the tab asks for the EC item list through ClCvEventMgr, with
 * HandleResEcItemListEvent as the handler. That handler hands UpdateUi the packs that the client
 * logic keeps, plus the answer's time sale and products. UpdateUi fills two pooled row lists of
 * ShopItemContentsUiCtrl rows.
 */
using UnityEngine;
using System.Collections.Generic;
using Entity;

/// <summary>
/// The shop's item tab: the special packs first, then the time-sale products, as the last EC list
/// gives them (the packs the client logic keeps, the time sale the list's answer carries).
/// </summary>
public class ShopItemUiCtrl : UiCtrl {
#region Public변수
	public PrefabLoader _packageItemContentsUiPl;
	public PrefabLoader _saleItemContentsUiPl;
	public UILabel _emptyLb;
#endregion

#region Private변수
	/// <summary>
	/// Replaced by the move's ShopItemUiData when one is given; otherwise the earlier value,
	/// RecommandView at first, stays.
	/// </summary>
	private ShopItemCategoryView _shopItemCategoryView = ShopItemCategoryView.RecommandView;
	private List<GameObject> _packageItemContentsUiList = new List<GameObject>();
	private List<GameObject> _saleItemContentsUiList = new List<GameObject>();
	// Set while the tab waits for its list; an answer that comes after the tab has gone is dropped
	private bool _isWaitingList;
#endregion

	public override void Init( IUiInitData initData = null ) {
		base.Init( initData );

		_uiId = UiId.Shop_ItemUi;
	}

	#region Public함수
	public override void ActivateAndUpdateAfterMove( IUiData uiData ) {
		base.ActivateAndUpdateAfterMove( uiData );

		ShopItemUiData shopItemUiData = uiData as ShopItemUiData;
		if( shopItemUiData != null ) {
			_shopItemCategoryView = shopItemUiData._shopItemCategoryView;
		}

		// Set before sending, since HandleResEcItemListEvent ignores any answer while this is
		// false.
		_isWaitingList = true;
		ClCvEventMgr.SendReqEcItemListEvent( HandleResEcItemListEvent, null );
	}

	public override void Deactivate() {
		_isWaitingList = false;
		base.Deactivate();
	}

	public void UpdateUi( List<ECPackageProduct> ecPackageProductList, List<ECTimeSaleProduct> ecTimeSaleProductList, List<EcProduct> ecProductList ) {
		// When the loader's list holds more rows than there are packs, the loop hides the surplus:
		// two packs with four rows leave rows 2 and 3 deactivated.
		_packageItemContentsUiPl.GetGoList( ecPackageProductList.Count, _packageItemContentsUiList );
		for( int i = 0; i < _packageItemContentsUiList.Count; ++i ) {
			ShopItemContentsUiCtrl rowUiCtrl = _packageItemContentsUiList[i].GetComponent<ShopItemContentsUiCtrl>();
			if( i < ecPackageProductList.Count ) {
				rowUiCtrl.ActivateAndUpdateUi( ecPackageProductList[i], ecProductList );
			}
			else {
				rowUiCtrl.Deactivate();
			}
		}

		_saleItemContentsUiPl.GetGoList( ecTimeSaleProductList.Count, _saleItemContentsUiList );
		for( int i = 0; i < _saleItemContentsUiList.Count; ++i ) {
			ShopItemContentsUiCtrl rowUiCtrl = _saleItemContentsUiList[i].GetComponent<ShopItemContentsUiCtrl>();
			if( i < ecTimeSaleProductList.Count ) {
				rowUiCtrl.ActivateAndUpdateUi( ecTimeSaleProductList[i] );
			}
			else {
				rowUiCtrl.Deactivate();
			}
		}

		// The empty text shows only when both lists are empty; no packs and two sale products
		// leave the label blank.
		bool isEmpty = ( ecPackageProductList.Count + ecTimeSaleProductList.Count ) == 0;
		_emptyLb.text = isEmpty ? CapDbMgr.GetCap( "shop_item_not" ) : string.Empty;
	}
	#endregion

	#region Private함수
	void HandleResEcItemListEvent( System.EventArgs eventArgs ) {
		if( _isWaitingList == false ) {
			return;
		}
		// Cleared at once, so only the first answer to a request fills the rows.
		_isWaitingList = false;

		ClCvEventMgr.ResEcItemListEventArgs args = eventArgs as ClCvEventMgr.ResEcItemListEventArgs;
		// A missing time-sale list becomes an empty one, so UpdateUi can read its Count.
		List<ECTimeSaleProduct> ecTimeSaleProductList = args._ecTimeSaleProductList ?? new List<ECTimeSaleProduct>();
		UpdateUi( ClCvCommonInterface.Instance._clCtrl._clientLogic._eCPackageProduct, ecTimeSaleProductList, args._ecProductList );
	}
	#endregion
}
