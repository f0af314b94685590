/*
 * Bridges an Android-side store, push and app-lifecycle layer to the Unity client. Start registers
 * the GameObject named "AndroidToUnity" with UnityToAndroid and hooks the shop-init request event
 * to ShopInit. ShopInit chooses between a Tstore path and a Google path. The string-argument
 * methods then turn store results into CvEventMgr events and queued popups. ShopInit shows a
 * connecting popup, and the success and failure handlers hide it. ProductId and Price are public
 * fields that BillingSuccess reads and then clears.
 */
using UnityEngine;
using JsonFx.Json;
using System;
using System.Collections.Generic;
using Entity;

public class AndroidToUnity : MonoBehaviour
{


    /// <summary>
    /// Found by name in Start and handed to UnityToAndroid as the listener, so the scene object
    /// must carry that exact name.
    /// </summary>
    GameObject m_GVListener;
    /// <summary>
    /// Set to true alongside CPI when onGetGift runs; nothing in this class resets it.
    /// </summary>
    public bool CPIResultOK = false;
    public string CPI;
    /// <summary>
    /// Must hold the purchased product before BillingSuccess runs, so its price lookup finds an
    /// index.
    /// </summary>
    public string ProductId;
    public string Price;

    void Start()
    {
        m_GVListener = GameObject.Find("AndroidToUnity");
        UnityToAndroid.setUnityListerner(m_GVListener);

        // After this assignment, a shop-init request event runs ShopInit on this component.
        CvEventMgr.HandleReqAndroidShopInitEvent = HandleReqAndroidShopInitEvent;
    }

    void Awake()
    {
        // Keeps this object alive across scene loads, so it can still be found by name after the
        // first scene unloads.
        DontDestroyOnLoad(this.gameObject);
    }
    // Update is called once per frame
    void Update()
    {

    }

    public void onGetGift(string arg)
    {
        // Percent-encodes the argument as UTF-8, so CPI holds the escaped form rather than the raw
        // text.
        string value = WWW.EscapeURL(arg, System.Text.Encoding.UTF8);
        CPIResultOK = true;
        CPI = value;
    }

    public void onGetGiftFailed(string arg)
    {
    }

    void RalratiaLiveOnEvent(string arg)
    {
    }

    void onGamepause()
    {
        // Pausing AudioListener silences all audio, and the background track is paused separately;
        // onReStart with "UnLock" undoes both.
        AudioListener.pause = true;
        ClientViewConst._soundMgrCtrl.PauseBgm();
    }
    void onReStart(string arg)
    {
        if (arg == "Lock")
        {

        }
        else if (arg == "UnLock")
        {
            AudioListener.pause = false;
            ClientViewConst._soundMgrCtrl.PlayBgm();

            CvEventMgr.SendApplicationForegroundEvent();
        }
    }
    void PushCall(string arg)
    {
        // An INIT setting is promoted to ON and stored, so the first push received turns pushes on
        // by default.
        if (ClientViewConst._setupData.Push == (int)SoundMgr.ON_OFF.INIT)
        {
            ClientViewConst._setupData.Push = (int)SoundMgr.ON_OFF.ON;
        }

        if (ClientViewConst._setupData.Push == (int)SoundMgr.ON_OFF.ON)
        {
            // The argument is parsed as JSON. Only messages whose type equals ePushType.act raise
            // a push event and vibrate; other types are dropped.
            Entity.PushMessage data = JsonReader.Deserialize<Entity.PushMessage>(arg);
            if (data != null)
            {
                if ((int)AppFlowCtrl.ePushType.act == data.type)
                {
                    CvEventMgr.SendPushEvent(this, new CvEventMgr.PushEventArgs(data.msg));
                    ClientViewFunc.Vibrate();
                }                
            }
        }        
    }

    void FacebookPostSuccess(string arg)
    {
        string query = CapDbMgr.GetCap("facebook_post_success");
        ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(query);

    }

    void FacebookPostFail(string arg)
    {
        string query = CapDbMgr.GetCap("facebook_post_fail");
        ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(query);
    }

    #region FuncsFromClient
    void BillingSuccess(string arg)
    {
        // Hides the connecting popup first, so it is removed even when the amount is zero or below
        // and nothing else runs.
        CvEventMgr.HandleDeactivateSceneConnectingPopUpUiEvent(null);
        // arg must be an integer string, or int.Parse throws. "500" shows the success popup and
        // passes 500 to UpdateEc, while "0" only hides the popup.
        if (int.Parse(arg) > 0)
        {
            string msg = CapDbMgr.GetCap("billing_success");

            ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(msg);
            ClCvCommonInterface.Instance._clCtrl._clientLogic._player.UpdateEc(int.Parse(arg));

            if (ClientConstDataMgr.Instance._marketType == MarketType.OffersMode)
            {
                int index = ProductIdDbMgr.Instance.GetIndex(ProductId);
                // A result of -1 means ProductId has no entry, so no price is looked up or
                // reported.
                if (index > -1)
                {
                    Price = ProductIdDbMgr.Instance.GetPriceUSD(index).ToString();
                    // In offers mode the USD price is sent through HasOffersPuchase; the Tstore
                    // branch only stores the KRW price.
                    UnityToAndroid.HasOffersPuchase(Price);
                }
            
            }
            else if (ClientConstDataMgr.Instance._marketType == MarketType.Tstore)
            {
                int index = ProductIdDbMgr.Instance.GetIndex(ProductId);
                if (index > -1)
                {
                    Price = ProductIdDbMgr.Instance.GetPriceKRW(index).ToString();
                }
            }

            // Cleared after each successful purchase, so the next one starts without a stale
            // product or price.
            ProductId = string.Empty;
            Price = string.Empty;
            // Only the current scene's UI is refreshed. The shop scene refreshes the resource bar
            // and bank, home refreshes the special pack icon, and any other scene refreshes the
            // top menu.
            if (ClCvCommonInterface._rootUiCtrl._curSceneUiId == UiId.ShopSceneUi)
            {
                CvEventMgr.SendUpdateResourcesBarUiEvent();
                CvEventMgr.SendShopEmpireBankUiUpdateEvent();
            }
            else if (ClCvCommonInterface._rootUiCtrl._curSceneUiId == UiId.HomeUi)
            {
                CvEventMgr.SendUpdateSpecialPackHomeIconBtEvent();

            }
            else
            {
                CvEventMgr.SendUpdateTopMenuUiEvent();
            }
        }
    }
    void BillingFail(string arg)
    {
        CvEventMgr.HandleDeactivateSceneConnectingPopUpUiEvent(null);
        string strMsg = OnPurchasesErrorCase(arg);
        if (!string.IsNullOrEmpty(strMsg))
        {
            ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(strMsg);
        }
    }

    void ShopInit()
    {
        // Tstore starts the store before registering products, while other markets register
        // products first.
        if (ClientConstDataMgr.Instance._marketType == MarketType.Tstore)
        {
            long player_id = ClCvCommonInterface.Instance._clCtrl.GetPlayerId();
            UnityToAndroid.TstoreShopInit(ClientViewConst._setting._billingServerUrl, player_id.ToString(), ClientResource.GetAuthKey());
            // Products are registered and details requested only while the cached detail text is
            // empty, so repeat calls skip this. Tstore details arrive later through
            // TstoreItemDetails.
            if (ClientViewConst._setting._empireBankDetail.Equals(string.Empty))
            {
                List<ProductIdDbData> list = ProductIdDbMgr.Instance.GetProductIdData();
                foreach (ProductIdDbData data in list)
                {
                    UnityToAndroid.TstoreAddProductIdList(data.id, data.tstore);
                }
                UnityToAndroid.TstoreGetItemDetail();
            }
            // This popup is hidden by ShopInitSuccess, ShopInitFail, BillingSuccess, BillingFail
            // or TstoreIAPError.
            CvEventMgr.HandleActivateSceneConnectingPopUpUiEvent(null);
        }
        else
        {
            if (ClientViewConst._setting._empireBankDetail.Equals(string.Empty))
            {
                List<ProductIdDbData> list = ProductIdDbMgr.Instance.GetProductIdData();
                foreach (ProductIdDbData data in list)
                {
                    UnityToAndroid.GoogleAddSkuItemList(data.id, data.android);
                }

                // The Google path stores the returned details at once; that is the value later
                // ShopInit calls test for empty.
                ClientViewConst._setting._empireBankDetail = UnityToAndroid.GoogleGetItemDetail();


            }

            long player_id = ClCvCommonInterface.Instance._clCtrl.GetPlayerId();
            CvEventMgr.HandleActivateSceneConnectingPopUpUiEvent(null);
            UnityToAndroid.GoogleShopInit(ClientViewConst._setting._billingServerUrl, player_id.ToString(), ClientResource.GetAuthKey());

        }
    }
    void ShopInitFail(string arg)
    {
        CvEventMgr.HandleDeactivateSceneConnectingPopUpUiEvent(null);
        string strMsg = OnPurchasesErrorCase(arg);
        if (!string.IsNullOrEmpty(strMsg))
        {
            ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(strMsg);
        }

        // Reports false to shop-init listeners after any error popup; ShopInitSuccess reports
        // true.
        CvEventMgr.SendResAndroidShopInitEvent(new CvEventMgr.ResAndroidShopInitEventArgs(false));
    }
    void ShopInitSuccess(string arg)
    {
        CvEventMgr.HandleDeactivateSceneConnectingPopUpUiEvent(null);

        CvEventMgr.SendResAndroidShopInitEvent(new CvEventMgr.ResAndroidShopInitEventArgs(true));

        CvEventMgr.SendUpdateTopMenuUiEvent();
    }    
    /// <summary>
    /// Target type for the JSON that TstoreIAPError parses.
    /// </summary>
    public class TstoreError
    {
        public int _code;
        public string _msg;
    }   
    void TstoreItemDetails(string arg)
    {
        // Filling this cache makes later ShopInit calls skip re-registering Tstore products.
        ClientViewConst._setting._empireBankDetail = arg;
    }
    void GameExit(string arg)
    {
        UnityToAndroid.RalratiaActivityExit();
    }
    void GetBuyPrice(string arg)
    {
        Price = arg;
    } 
    #endregion


    void HandleReqAndroidShopInitEvent(EventArgs eventArgs)
    {
        ShopInit();
    }

    /**
     * 결제자의 4xx, 5xx 에러 처리
     */
    public string OnPurchasesErrorCase(string strError)
    {
        // Stays null for any unmatched input, so callers show no popup.
        string strResult = null;
        int statusCode;

        // "503" and "404" both give billing_server_error with the code passed along. "290" gives
        // billing_server_error_290, and another number such as "200" leaves the result null.
        if (int.TryParse(strError, out statusCode))
		{
			if (statusCode >= 500) {
				strResult = CapDbMgr.GetCap ("billing_server_error", statusCode);
			} else if (statusCode < 500 && statusCode >= 400) {
				strResult = CapDbMgr.GetCap ("billing_server_error", statusCode);
			} else if (statusCode == 290) {
				strResult = CapDbMgr.GetCap ("billing_server_error_290", statusCode);
			}
		} else if (strError == "EcNotCharge") {
			strResult = CapDbMgr.GetCap ("billing_error_not_charge_android");
		} else if (strError == "receiptInvalid") {
			strResult = CapDbMgr.GetCap ("billing_error_invalid");
		} else if (strError == "receiptTimeout") {
			strResult =CapDbMgr.GetCap ("service_is_pending");
		} else if (strError == "ServerConnectError") {
			strResult = CapDbMgr.GetCap ("service_is_pending");
		} else if (strError == "billingError") {
			strResult = CapDbMgr.GetCap ("billing_error_default");
		} else if (strError == "shopinitFail") {
			strResult = CapDbMgr.GetCap ("billing_error_init_fail");
		} else if (strError == "billingCancel") {
			strResult = CapDbMgr.GetCap ("billing_error_cancel");
		}

        return strResult;
    }

    void TstoreIAPError(string arg)
    {
        CvEventMgr.HandleDeactivateSceneConnectingPopUpUiEvent(null);
        TstoreError tstoreError = JsonReader.Deserialize<TstoreError>(arg);
        // Puts the message first and the code in parentheses on a second line: _msg "Failed" with
        // _code 7 becomes "Failed\n(7)".
        string errorStr = string.Format("{0}\n({1})", tstoreError._msg, tstoreError._code);
        ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(errorStr);
    }    
}
