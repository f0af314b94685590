using System;
using Entity;
using JsonFx.Json;
using UnityEngine;

/// <summary>
/// Receives native store, push and consent callbacks by method name, so these public method names
/// must stay unchanged. Survives scene loads so callbacks keep a receiver.
/// </summary>
public class RalratiaiOSListener : MonoBehaviour
{
	private bool isItemListNull;	
	public string ProductId;
	
	void Start()
	{
		DontDestroyOnLoad(gameObject);
		// Assignment, not +=, so this listener replaces any earlier handler for the shop-init
		// request.
		CvEventMgr.HandleReqIosShopInitEvent = HandleReqIosShopInitEvent;
	}
		
	void Update()
	{
	}
	
	private void ShopInit()
	{
		long playerId =  ClCvCommonInterface.Instance._clCtrl.GetPlayerId();
		string url = ClientViewConst._setting._billingServerUrl;
		string authKey = ClientResource.GetAuthKey();
		// This value is read again after initPurchases below, so anything that initPurchases fills
		// in is seen by the check.
		bool bEmpireBankDetailIsNull = String.IsNullOrEmpty(ClientViewConst._setting._empireBankDetail);
		
		//1. 폰과 서버 정보를 먼저 보낸다. ----------------------------------------------
		RalratiaBinding.initPurchases(playerId.ToString(), authKey, url);
		
		
		//2. empireBankDetail 정보가 없으면 상품 정보를 보낸다. -------------------
		bEmpireBankDetailIsNull = String.IsNullOrEmpty(ClientViewConst._setting._empireBankDetail);
		// Products are registered and requested only while no bank detail is cached; once
		// GetEcItemDetails stores one, repeated init sends only the phone and server info.
		if(bEmpireBankDetailIsNull == true) {
			var productIdDbDatas = ProductIdDbMgr.Instance.GetProductIdData();
			foreach (var productIdDbData in productIdDbDatas) {
				RalratiaBinding.addPurchasesItem(productIdDbData.id, productIdDbData.ios);
			}
			
			// The product request goes out only after every item is added, so the reply covers the
			// full list.
			RalratiaBinding.requestProductData("agit");

			//3. 프로덕트 정보를 요청 한다. 이렇게 보내고 마지막에 데이터가 추가 되어 온다.
			return;
		}
	}
	
	
	//Ralratia 부분은 여기다 다 적어야 되는것 같아요.
	
	//Ralratia은 이렇게 보낸다.ㅠㅠㅠㅠ
	public void ShopInitSuccess()
	{
		CvEventMgr.HandleDeactivateSceneConnectingPopUpUiEvent(null);
		
		//정상적으로 IOS In-App구매 사용이 준비됨
		string capText = CapDbMgr.GetCap("billing_success");
		ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(capText, null, false);
		CvEventMgr.SendResIosShopInitEvent(new CvEventMgr.ResIosShopInitEventArgs(true));
	}

	public void ShopInitFail(string error)
	{
		CvEventMgr.HandleDeactivateSceneConnectingPopUpUiEvent(null);
		
		// Unrecognised codes map to null, and then no popup is shown but the failure event still
		// fires.
		string errorMsg = OnPurchasesErrorCase(error);
		if(!string.IsNullOrEmpty(errorMsg)) {
			//Ralratia IOS In-App구매 사용 불가
			ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(errorMsg, null, false);
		}
		
		CvEventMgr.SendResIosShopInitEvent(new CvEventMgr.ResIosShopInitEventArgs(false));
	}
	
	//super 프로젝트
	public void OnPurchasesComplete(string strItemID)
	{
		CvEventMgr.HandleActivateSceneConnectingPopUpUiEvent(null); //서버 통신 실패시 실행될 인자가 없음.
	}

	//super 프로젝트
	public void BuyEcItemFail(string result)
	{
		CvEventMgr.HandleDeactivateSceneConnectingPopUpUiEvent(null);
	}
	//super 프로젝트
	public void BuyEcItemSuccess(string ecResult)
	{
		CvEventMgr.HandleDeactivateSceneConnectingPopUpUiEvent(null);
		
		// int.Parse throws on a non-numeric or empty result. Zero or negative grants nothing and
		// leaves ProductId set.
		int ec = int.Parse(ecResult);
		if(ec > 0){
			string capText = CapDbMgr.GetCap("billing_success");
			ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(capText, null, false);
			ClCvCommonInterface.Instance._clCtrl._clientLogic._player.UpdateEc(ec);

			//구매 성공한 경우 appsfly 스트립트 실행
			int index = ProductIdDbMgr.Instance.GetIndex(ProductId);
			// GetIndex returns -1 for an unknown id, and then no price is reported.
			if (index > -1)
			{
				RalratiaBinding.hasOffersPurchase(ProductIdDbMgr.Instance.GetPriceUSD(index));
			}
			if(ClCvCommonInterface._rootUiCtrl._curSceneUiId == UiId.ShopSceneUi)
			{	
				CvEventMgr.SendUpdateResourcesBarUiEvent(null);
				CvEventMgr.SendShopEmpireBankUiUpdateEvent(null);
			}
			else if (ClCvCommonInterface._rootUiCtrl._curSceneUiId == UiId.HomeUi)
			{	
				CvEventMgr.SendUpdateSpecialPackHomeIconBtEvent(null);
			}
			else
			{
				CvEventMgr.SendUpdateTopMenuUiEvent(null);
			}
			// Cleared only after a grant so the next purchase cannot report the old price.
			ProductId = string.Empty;
		}
	}

	//super 프로젝트에 추가된 부분
	public void OnPurchasesError(string strError)
	{
		CvEventMgr.HandleDeactivateSceneConnectingPopUpUiEvent(null);
		string errorMsg = OnPurchasesErrorCase(strError);
		if(string.IsNullOrEmpty(errorMsg)) {
			return;
		}
		
		ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(errorMsg, null, false);
	}

	//super 프로젝트에 추가된 부분
	public void GetDeviceTokenIOS(string deviceToken)
	{
		SaveMgr.SaveDeviceToken(deviceToken);
	}

	
	public void PushCall(string push)
	{
		// -1 is treated as unset and turned on at the first push, so a fresh install receives
		// pushes.
		if (ClientViewConst._setupData.Push == -1) {
			ClientViewConst._setupData.Push = 1;			
		}
		
		if (ClientViewConst._setupData.Push == 1) {
			PushMessage push_message = JsonReader.Deserialize<PushMessage>(push);
			
			// Only special-pack pushes reach the game; every other type is dropped silently.
			if(push_message != null && push_message.type == (int)CvEventMgr.PushEventArgs.EnumType.SPECIAL_PACK) {
				CvEventMgr.SendPushEvent(this, new CvEventMgr.PushEventArgs(push_message.msg));
				ClientViewFunc.Vibrate();
			}
		
		}
	}
	
	//super 프로젝트에 추가된 부분
	public void GetEcItemDetails(string details)
	{
		ClientViewConst._setting._empireBankDetail = details;		
	}
	
	//super 프로젝트
	public void ProfileState(string state)
	{
		//state = accept : agree
		//        pass   : proceed without replying
		//        show   : show GDPR
		if(state == "show")
		{
			// Pausing with timeScale 0 freezes the game while the consent screen is up. Both
			// "accept" and "pass" restore it.
			Time.timeScale = 0;
		}
		else if(state == "accept")
		{
			Time.timeScale = 1;
			RalratiaBinding.CheckLogin();
		}
		else if(state == "pass")
		{
			Time.timeScale = 1;
			RalratiaBinding.CheckLogin();
		}
		
	}
	
	// Close 후속 처리
	void FullBanner1_Close()
	{
		if(RalratiaBinding.existBannerID("1922"))
		{					
			//GV배너 후속 처리
			RalratiaBinding.loadBannerID("1924");
			RalratiaBinding.showBannerID("1924");									
		}				
	}
	
	void UnLoadAsset()
	{
		RbResources.Instance.UnloadUnusedAssets();
	}

	//super 프로젝트에 추가된 부분
	public void GoExitRalratia(string strError)
	{
		Application.Quit();
	}
	
	//super 프로젝트에 추가된 부분
	void OnApllicationQuit()
	{
		Application.Quit();
	}
	
	private void HandleReqIosShopInitEvent(System.EventArgs eventArgs)
	{
		ShopInit();
	}

	public string OnPurchasesErrorCase(string strError)
	{
		string retError = null;

		int result;
		bool canParse = int.TryParse(strError, out result);

		#region [숫자로 결과값을 리턴받은 오류]
		// Numeric codes are checked in order. 290 is below 400, so it reaches its own branch, and
		// codes 5 to 289 and 291 to 399 return null.
		if (canParse)
		{
			if (result == 0)
			{
				//모든 구매 트랜잭션을 사용할 수 있음
				retError = CapDbMgr.GetCap("billing_error_default");
			}
			else if (result == 2)
			{ //사용자가 구매 취소					
				retError = CapDbMgr.GetCap("billing_error_cancel");
			}
			else if (result == 1)
			{
				//초기화되지 않은 스토어킷
				//Hashop 상점이 초기화되지 않음
				//Hashop 상점이 초기화된 후 알려줌
				retError = CapDbMgr.GetCap("billing_error_default");
			}
			else if (result == 3)
			{
				//구매할 수 있는 제품이 없음. 유효하지 않은 제품을 리턴 하므로 예외처리
				//iTune connect 에 등록된 상품과 Ralratia Server 에 등록된 상품 정보 확인 필요
				retError = CapDbMgr.GetCap("billing_error_invalid");
			}
			else if (result == 4)
			{
				//정상적인 구매 시도가 아님. 상점 크래킹 의심
				retError = CapDbMgr.GetCap("billing_block");
			}
			else if (result >= 500)
			{
				//서버 에러 코드
				retError = CapDbMgr.GetCap("billing_server_error", result);
			}
			else if (result < 500 && result >= 400)
			{
				retError = CapDbMgr.GetCap("billing_server_error", result);
			}
			else if (result == 290)
			{ //Attention is required						
				retError = CapDbMgr.GetCap("billing_server_error_290", result);
			}
		}
		#endregion
		#region [파라미터로 받은 리턴값 오류]
		else if (strError == "IAPCracker")
		{
			//정상적인 인앱 구매 프로세스으로 통과하지 않고 강제적으로 성공처리된 키 사용자					
			retError = CapDbMgr.GetCap("billing_error_cracker");
		}
		else if (strError == "EcNotCharge")
		{
			//EC 충전되지 않음 오류
			retError = CapDbMgr.GetCap("billing_error_not_charge_ios");
		}
		else if (strError == "receiptInvalid")
		{
			//영수증 데이터가 잘못 전달되었으며, 애플 서버에서 검증이 되지 않은 키 사용자
			retError = CapDbMgr.GetCap("billing_error_invalid");
		}
		else if (strError == "receiptTimeout")
		{
			//영수증 데이터가 대기 중임. 거래 완료에 실패한 상태로. 구매 완료를 다시 시도함
			retError = CapDbMgr.GetCap("service_is_pending");
		}
		else if (strError == "ServerConnectError")
		{
			//서버 연결 실패 오류
			retError = CapDbMgr.GetCap("service_is_pending");
		}
		#endregion
		return retError;
	}

	//iPhone 6+ Agit 버튼 체크용
	private void GetBuyProductId(string arg)
	{
		// Remembered until a successful grant so the price lookup can find the bought product.
		ProductId = arg;
	}
}
