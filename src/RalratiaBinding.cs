using UnityEngine;
using System;
using System.Runtime.InteropServices;


public class RalratiaBinding {

	[DllImport ("__Internal")]
	public static extern string _getCurrentLanguage();

	[DllImport ("__Internal")]
	public static extern string _getOsVersion();
	
	[DllImport ("__Internal")]
	public static extern string _getPhoneModel();

	[DllImport ("__Internal")]
	public static extern string _getVersion();

	[DllImport ("__Internal")]
	public static extern string _getAppVersion();

	
	[DllImport ("__Internal")]
	public static extern string _getMacAddress();

	[DllImport ("__Internal")]
	public static extern string _getMcc();

	[DllImport ("__Internal")]
	public static extern int _sendProfileData(GVCHostType hosttype);

	[DllImport ("__Internal")]
	public static extern int _resetProfile();

	[DllImport ("__Internal")]
	public static extern string _sendCPIConnect();

	[DllImport ("__Internal")]
	public static extern string _CPIResume();

	[DllImport ("__Internal")]
	public static extern string _CPISuspend();

	[DllImport ("__Internal")]
	public static extern string _getUUID();

	[DllImport ("__Internal")]
	public static extern int _checkDevice();

	[DllImport ("__Internal")]
	public static extern void _registerNotification();

	[DllImport ("__Internal")]
	public static extern void _registerLocalPush(string message, UInt32 seconds, string pushID);

	[DllImport ("__Internal")]
	public static extern void _deleteLocalPush(string pushID);

	[DllImport ("__Internal")]
	public static extern void _deleteAllLocalPush();

	[DllImport ("__Internal")]
	public static extern void _resetNotification();

	[DllImport("__Internal")]
	public static extern void _SetGameName(string gameName, string mailAddr);
	
	[DllImport ("__Internal")]
	public static extern void _openReview();
	
	

	
    [DllImport("__Internal")]
    public static extern void _createNewsBanner();

    [DllImport("__Internal")]
    public static extern void _addBannerAddressID(string addressId, int newstype, int direction);

    [DllImport("__Internal")]
    public static extern void _initBannerConnet();

    [DllImport("__Internal")]
    public static extern void _loadBannerID(string id);

    [DllImport("__Internal")]
    public static extern void _showBannerID(string id);

    [DllImport("__Internal")]
    public static extern void _freeBannerID(string id);

    [DllImport("__Internal")]
    public static extern bool _existBannerID(string id);

	[DllImport("__Internal")]
	public static extern void _initPurchases(string playerId, string authKey, string url);

	[DllImport("__Internal")]
	public static extern void _addPurchasesItem(int itemSeq, string itemID);
	
	
	[DllImport("__Internal")]
	public static extern void _requestProductData(string positon);
	
	[DllImport("__Internal")]
	public static extern void _buyItemIndex(int iItem, string playerId);
	
	[DllImport("__Internal")]
	public static extern void _buyItemProductId(string productId, string playerId);
	

	[DllImport("__Internal")]
	public static extern void _hasOffersPurchase(float price);
	
	
	[DllImport("__Internal")]
	public static extern void _InitRalratiaLive(float posx, float posy, string IconFileName);
	[DllImport("__Internal")]
	public static extern void _showLive(bool bShow);
	[DllImport("__Internal")]
	public static extern void _goRalratiaLive();
	[DllImport("__Internal")]
	public static extern bool _IsLogined();
	[DllImport("__Internal")]
	public static extern void _requestLogin();
	[DllImport("__Internal")]
	public static extern bool _isDlg();
	[DllImport("__Internal")]
	public static extern bool _isLiveDlg();
	[DllImport("__Internal")]
	public static extern string _getLiveID();
	[DllImport("__Internal")]
	public static extern string _getlivePassword();
	[DllImport("__Internal")]
	public static extern void _checkLogin();
	
	[DllImport("__Internal")]
	public static extern void _exitGame();

	
	[DllImport("__Internal")]
	public static extern void _dbt_show();
	
	[DllImport("__Internal")]
	public static extern void _dbt_hide();


	public static void exitGame() {
	}

	public static string getCurrentLanguage() {
		return null;
	}

	public static string getOsVersion() {
		return null;
	}

	public static string getPhoneModel() {
		return null;
	}

	public static string getVersion() {
		return null;
	}
	
	public static string getAppVersion() {
		return null;
	}
	
	public static string getMacAddress() {
		return null;
	}

	public static int getMcc() {
		int ret = 0;
		return ret;
	}
		
	
	public enum GVCHostType
	{
		AWC_Host = 0,  
		IDC_Host = 1,
	}

	public static bool IsChinaCarrier()
	{
		bool ret = false;
		return ret;
	}
	
	public static void sendProfileData(GVCHostType type){
		
	}

	
	public static void resetProfile() {
		
	}

	
	public static void sendCPIConnect() {
		
	}

	
	public static void CPIResume() {
		
	}
	
	
	public static void CPISuspend() {
		
	}

	public static int checkDevice() {
		return 0;
	}
	
	public static string getUUID() {
		return UnityEngine.SystemInfo.deviceUniqueIdentifier;
	}

	public static void registerNotification() {

	}

	public static void registerLocalPush(string message, uint seconds, string pushID) {


	}

	public static void deleteLocalPush(string pushID) {
		
	}

	public static void deleteAllLocalPush() {
		
	}

	public static void resetNotification() {
		
	}

	public static void SetGameName(string gameName, string mailaddr)
	{
	}



	public enum GVAppType {
		Portrait = 0,
		Landscape,
	};
	
	
	public static void openReview() {
		
		#if UNITY_IPHONE && !UNITY_EDITOR
		_openReview();
		#endif
	}
	
	
	


    public static void createNewsBanner() {

    }

    public static void addBannerAddressID(string addressid, int newstype, int direction) {

    }

    public static void initBannerConnet() {

    }

    public static void loadBannerID(string id) {

    }

    public static void showBannerID(string id) {

    }

    public static void freeBannerID(string id) {

    }

    public static bool existBannerID(string id) {
		return false;
    }


	public enum GVDirection 
	{
		Up = 0,
		Down = 1,
	};



	public static void initPurchases(string playerId, string authKey, string url) {

	}

	public static void addPurchasesItem(int iItemSeq, string strItemID) {

	}

	public static void requestProductData(string position) {

	}

	public static void buyItemIndex(int iItem, string playerId) {

	}
	public static void buyItemProductId(string productId, string playerId) {

	}

	public static void hasOffersPurchase(float price) {

	}


	//Ralratia Live
	public static void InitRalratiaLive(float x, float y, string IconeName) {

	}

	public static void ShowLive(bool bshow) {

	}
	
	public static void GoRalratiaLive() {

	}

	public static bool IsLogined() {
		return false;
	}

	public static void RequestLogin() {

	}

	
	public static bool IsDlg() {
		return false;
	}

	public static bool IsLiveDlg() {
		return false;
	}

	public static string GetLiveID() {
		return null;
	}

	public static string GetLivePassword() {
		return null;
	}

	public static void CheckLogin() {

	}


//DBT
	public static void DBT_SHOW() {
	}
	


	public static void DBT_HIDE() {
	}

}
