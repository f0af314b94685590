/*
 * Shows one purchasable EC product row and runs its purchase. ActivateAndUpdateUi gives the buy
 * button a link back to this row and calls Activate, which finds the "AndroidToUnity" object and
 * registers it with the native bridge. It then hides the event sprite and lets UpdateUi fill the
 * labels from the product whose code matches this item's product id. A buy click queues a confirm
 * popup. Confirming stores the product id and price on the listener object's AndroidToUnity
 * component and starts a Tstore or Google purchase.
 */
using UnityEngine;
using System.Collections.Generic;
using Entity;

public class EcItemContentsUiCtrl : UiCtrl {
#region Public변수
	public UILabel _nameLb;
	public UILabel _priceLb;
	public UITexture _iconTx;
	public UILabel _bonusLb;
	public UILabel _ecCountLb;
	public UISprite _eventSp;
	
	/// <summary>
	/// Set in Activate and read by the confirm callback, so Activate must run before a purchase is
	/// confirmed.
	/// </summary>
	private GameObject m_GVListener;
	
	public EcItemContentsUi_BuyBtCtrl _buyBtCtrl;
#endregion

#region Private변수
	private EcItemCvData _ecItemCvData;
#endregion

	public override void Activate(){
		base.Activate();
		
		m_GVListener = GameObject.Find ("AndroidToUnity");
		UnityToAndroid.setUnityListerner(m_GVListener);
	}

	public void ActivateAndUpdateUi(EcItemCvData ecItemCvData, List<EcProduct> ecProductList) {
		_buyBtCtrl._ecItemContentsUiCtrl = this;
		
		Activate();
		
		// UpdateUi only ever turns the event sprite on, so it is hidden here first and a reused
		// row does not keep an earlier event mark.
		NGUITools.SetActive( _eventSp.gameObject, false );
		
		UpdateUi( ecItemCvData, ecProductList );
	}
	
	public void UpdateUi(EcItemCvData ecItemCvData, List<EcProduct> ecProductList ) {
		_ecItemCvData = ecItemCvData;

		_priceLb.text = _ecItemCvData._price;
		string productId = ProductIdDbMgr.Instance.GetProductId(ecItemCvData._index);

		// If no product code matches, only the price label changes and the other labels keep their
		// earlier text.
		foreach( EcProduct ecProduct in ecProductList ) {
			if( ecProduct.productCode == productId ) {
				int bonusPercent = ecProduct.ecBonusPercent + ecProduct.ecEventBonusPercent;
				// The int product is formed before scaling and the fraction is floored: quantity 7
				// with bonus 10 plus event 5 gives 7*15 = 105, then 1.05, so 1 extra and 8 in
				// total.
				int addCount = Mathf.FloorToInt( ecProduct.ecOrigQuantity * bonusPercent * 0.01f );
				int ecCount = ecProduct.ecOrigQuantity + addCount;
				
				if( ecProduct.ecEventBonusPercent > 0 ) {
					NGUITools.SetActive( _eventSp.gameObject, true );
					_bonusLb.color = new Color(1.0f, 0.0f, 0.0f);
				}
				
				_bonusLb.text = CapDbMgr.GetCap("ecitem_bonus", bonusPercent );
				_nameLb.text = ecProduct.name;
				_ecCountLb.text = CapDbMgr.GetCap("ecitem_ec_count", ecCount );
				SpriteLoader.LoadSprite( _iconTx, ResourcesDbMgr.GetPath(ecProduct.icon) );
				
				// The first matching product wins.
				break;
			}
		}
	}

	public void HandleClickBuyBt() {
		List<BtData> btDataList = new List<BtData>();
		btDataList.Add( new BtData( "confirm", HandleClickConfirmBtCb ) );
		btDataList.Add( new BtData( "cancel", HandleClickCancelBtCb ) );
		
		// The item name is read back from the label that UpdateUi filled.
		string line0 = CapDbMgr.GetCap("confirm_buy_shop_item", _nameLb.text );
		string line1 = CapDbMgr.GetCap("popup_ec_warring_detail_android");

		ShopMsgPopUpUiData shopMsgPopUpUiData = new ShopMsgPopUpUiData( UiId.PopUpUi_ShopMsg,
		                                                               line0,
		                                                               line1,
		                                                               CapDbMgr.GetCap("cancel_shop_buy_ec"),
		                                                               btDataList,
		                                                               null );
		CvEventMgr.SendActivateQueuedPopUpUiEvent( new CvEventMgr.ActivateQueuedPopUpUiEventArgs( shopMsgPopUpUiData, null ) );
		
	}
	
	void HandleClickConfirmBtCb() {
		
		ClientViewConst._soundMgrCtrl.PlayEffectSound( "item_money" );
		// The connecting popup is shown before the native purchase call starts.
		CvEventMgr.HandleActivateSceneConnectingPopUpUiEvent( null );

		if (ClientConstDataMgr.Instance._marketType == MarketType.Tstore) {
			string productId = ProductIdDbMgr.Instance.GetProductId (_ecItemCvData._index);
			// The id and price are written on the listener component before the native Tstore call
			// is made.
			m_GVListener.GetComponent<AndroidToUnity>().ProductId = productId;
			m_GVListener.GetComponent<AndroidToUnity>().Price =  _ecItemCvData._price;
			UnityToAndroid.TstoreBuyItem(productId);
			
			return;
		}

		// Every market other than Tstore takes the Google path.
		string productId_GG = ProductIdDbMgr.Instance.GetProductId (_ecItemCvData._index);
		m_GVListener.GetComponent<AndroidToUnity> ().ProductId = productId_GG;
		m_GVListener.GetComponent<AndroidToUnity> ().Price = _ecItemCvData._price;
		UnityToAndroid.GoogleBuyItem (productId_GG);

	}

	void HandleClickCancelBtCb() {
		ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi( CapDbMgr.GetCap("cancel_shop_buy_ec") );
	}
	
}
