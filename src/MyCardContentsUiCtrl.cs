/*
 * Shows the MyCard purchase entry and opens the MyCard web page when a purchase is confirmed.
 * UpdateUi only loads the fixed coin icon. A buy click queues a shop popup with confirm and cancel
 * buttons. Confirm plays a sound and opens the configured URL, but only when the market type is
 * MyCard. Cancel shows the cancel message.
 */
using UnityEngine;
using System.Collections.Generic;
using Entity;

public class MyCardContentsUiCtrl : UiCtrl {
#region Public변수
	public UILabel _nameLb;
	public UITexture _iconTx;
#endregion
	
	void Awake() {
	}

	public override void Init( IUiInitData initData = null ) {
		base.Init( initData );
	}
	
	protected override void InitEventHandler() {
		base.InitEventHandler();
	}
	
	public void UpdateUi() {
		// The icon path is fixed, so this needs no product data.
		SpriteLoader.LoadSprite(_iconTx, ResourcesDbMgr.GetPath("icn_Item_coin_sMyCard") );
	}

	/// <summary>
	/// This popup is built like the EC row's confirm popup, but its first line asks the user to
	/// move to a web page.
	/// </summary>
	public void HandleClickBuyMyCardBt() {
		List<BtData> btDataList = new List<BtData>();
		btDataList.Add( new BtData( "confirm", HandleClickConfirmBtCb ) );
		btDataList.Add( new BtData( "cancel", HandleClickCancelBtCb ) );
		
		string line0 = CapDbMgr.GetCap("mycard_move_web_page");
		string line1 = CapDbMgr.GetCap("popup_ec_warring_detail_android");
		
		ShopMsgPopUpUiData shopMsgPopUpUiData = new ShopMsgPopUpUiData( UiId.PopUpUi_ShopMsg,
		                                                               line0,
		                                                               line1,
		                                                               CapDbMgr.GetCap("cancel_shop_buy_ec"),
		                                                               btDataList,
		                                                               null );
		CvEventMgr.SendActivateQueuedPopUpUiEvent( new CvEventMgr.ActivateQueuedPopUpUiEventArgs( shopMsgPopUpUiData, null ) );
		
	}
	
	public void HandleClickConfirmBtCb() {
		ClientViewConst._soundMgrCtrl.PlayEffectSound( "item_money" );

		// On any other market the confirm button only plays the sound.
		if (ClientConstDataMgr.Instance._marketType == MarketType.MyCard) {
			Application.OpenURL (ClientViewConst._urlData._buyMyCardUrl); 
		}
	}
	
	void HandleClickCancelBtCb() {
		ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi( CapDbMgr.GetCap("cancel_shop_buy_ec") );
	}

}
