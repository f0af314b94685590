/*
 * Static bridge from Unity C# to methods on the Android activity that hosts the Unity player.
 * Every Android-side method here looks up the UnityPlayer Java class, reads its static
 * currentActivity field, and invokes a Java method on it by string name, passing the C# arguments
 * along. The C# side keeps no state beyond the cached platform value, so any ordering or session
 * state lives in the activity. When the cached platform is not Android, each method does nothing
 * or returns a fixed default, so callers can run unchanged in the editor or on other platforms.
 */
using UnityEngine;

public class UnityToAndroid 
{
	/// <summary>
	/// Set once by the static constructor and compared against RuntimePlatform.Android by every
	/// method that reaches Java. In the Unity editor it holds the editor platform, so every Java
	/// call is skipped there.
	/// </summary>
	static RuntimePlatform _platform;
	
	/// <summary>
	/// Empty instance constructor; every member is static, so an instance carries nothing.
	/// </summary>
	public UnityToAndroid()
	{
	}
	
	/// <summary>
	/// Runs before the first use of any static member, so _platform is already filled when the
	/// first bridge method checks it.
	/// </summary>
	static UnityToAndroid()
	{
		_platform = Application.platform;
	}
	
	/// <summary>
	/// Only listener.name crosses to Java, not the GameObject itself. Renaming the object later
	/// leaves the activity holding the old name. A null listener throws here, but only on Android,
	/// because the name is read inside the platform branch.
	/// </summary>
	public static void setUnityListerner(GameObject listener)
	{
		if ( _platform == RuntimePlatform.Android)
		{
			// Both using blocks dispose their JNI references as soon as the call returns. This
			// pattern is repeated in every method rather than cached, so each call pays a fresh
			// class and field lookup.
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				// The Java method name is a plain string resolved at run time, so a spelling or
				// casing mismatch with the activity is not caught by the compiler. This string
				// keeps the same spelling as the C# method name.
				currentActivity.Call("setUnityListerner", listener.name);
			}
		}
	}

	public static void requestGameMoney()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("requestGameMoney");
			}
		}		
	}
	
	/// <summary>
	/// The returned string comes straight from the activity, whatever it holds. Off Android the
	/// result is the literal "0", which callers cannot tell apart from a real "0" returned by Java.
	/// </summary>
	public static string getPhoneNumber()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				return currentActivity.Call<string>("getPhoneNumber");
			}
		}
		return "0";
	}
		
	public static string getUUID()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				return currentActivity.Call<string>("getUUID");
			}
		}
		return "0";
	}
	
	public static string getUDID()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				return currentActivity.Call<string>("getUDID");
			}
		}
		return "0";
	}
		
	/// <summary>
	/// Never calls Java on any platform; it always returns "0".
	/// </summary>
	public static string getMacAddress()
	{
		return "0";
	}
	
	/// <summary>
	/// Unlike getUUID and getUDID, which fall back to "0", this getter and getLanguage return null
	/// off Android, so callers must check for null before using the string.
	/// </summary>
	public static string getModelName()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				return currentActivity.Call<string>("getModelName");
			}
		}
		return null;
	}
	
	public static string getLanguage()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				return currentActivity.Call<string>("getLanguage");
			}
		}
		return null;
	}
	
	/// <summary>
	/// Unlike the methods above, the Java method name starts with a lowercase letter
	/// ("sleepModeOff"). SleepModeOn follows the same pattern with "sleepModeOn".
	/// </summary>
	public static void SleepModeOff()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("sleepModeOff");
			}
		}
	}
	
	public static void SleepModeOn()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("sleepModeOn");
			}
		}
	}
	
	/// <summary>
	/// Picks one of two Java methods from the flag and passes the same id to either. For example,
	/// show=false with id 3 calls hideNewsBanner(3).
	/// </summary>
	public static void showNewsBanner(bool show, int adressid)
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				if( show )
				{
					currentActivity.Call("showNewsBanner", adressid);
				}else
				{
					currentActivity.Call("hideNewsBanner", adressid);
				}
			}
		}
	}
	
	public static void hideAllNewsBanner()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("hideAllNewsBanner");
			}
		}
	}
	
	/// <summary>
	/// The generic argument bool means Java must return a boolean; changing the Java return type
	/// requires changing the type argument here. Off Android this always reports false.
	/// </summary>
	public static bool isNewsBannerVisible( int address )
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				return currentActivity.Call<bool>("isNewsBannerVisible", address);
			}
		}
		return false;
	}
	
	/// <summary>
	/// Off Android this returns false, the same value as a real "not accepted" answer from Java.
	/// </summary>
	public static bool isUserAcceptC2dm()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				return currentActivity.Call<bool>("isUserAcceptC2dm");
			}
		}
		return false;
	}
	
	/// <summary>
	/// The C# bool is passed as a Java boolean argument, so the activity method must take a boolean
	/// parameter.
	/// </summary>
	public static void setUserAcceptC2dm( bool isAccept )
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("setUserAcceptC2dm", isAccept);
			}
		}
	}
	/// <summary>
	/// Only forwards the request. Whatever exit or cleanup follows happens inside the activity, not
	/// in this class.
	/// </summary>
	public static void GameExit()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("GameExit");
			}
		}
	}
	
	/// <summary>
	/// Same forwarding pattern as GameExit, but it targets the separate Java method
	/// "RalratiaActivityExit".
	/// </summary>
	public static void RalratiaActivityExit()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("RalratiaActivityExit");
			}
		}
	}
	
	/// <summary>
	/// All six arguments are passed in order, so the Java method must accept (int, String, String,
	/// String, String, int). The int values travel as Java ints; the string arguments are passed as
	/// given.
	/// </summary>
	public static void		setLocalPushNotification( int    iPushID, 
													  string strTitle, 
													  string strSender, 
													  string strMessage,
													  string strCallBackURL,
													  int	 iSeconds )
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("setLocalPushNotification", iPushID, strTitle, strSender, strMessage, strCallBackURL, iSeconds);
			}
		}
	}
	
	/// <summary>
	/// Takes only the id, so it addresses whatever notification the activity registered under the
	/// iPushID given to setLocalPushNotification.
	/// </summary>
	public static void cancelLocalPushNotification( int iPushID)
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("cancelLocalPushNotification", iPushID);
			}
		}
	}
	
	/// <summary>
	/// Uses an early return instead of wrapping the body, with the same effect as the other
	/// methods: nothing happens off Android. The flag then picks "showOfferButton" or
	/// "hideOfferButton".
	/// </summary>
	public static void showOfferButton( bool bShow )
	{
		if ( _platform != RuntimePlatform.Android)
		{
			return;
		}
		
		using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			if( bShow )
			{
				currentActivity.Call("showOfferButton");
			}else
			{
				currentActivity.Call("hideOfferButton");
			}
		}
	}
	
	/// <summary>
	/// Same early-return guard as showOfferButton. The Java method name starts with a capital
	/// letter, matching this C# method name exactly.
	/// </summary>
	public static void ShowOfferScreen()
	{
		if ( _platform != RuntimePlatform.Android)
		{
			return;
		}
		
		using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			currentActivity.Call("ShowOfferScreen");
		}
	}
	
	
	/// <summary>
	/// A fire-and-forget call: nothing comes back to C#, so any outcome must reach the game some
	/// other way.
	/// </summary>
	public static void requestRalratiaGift()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("requestRalratiaGift");
			}
		}
	}

	public static bool getOfferwallEnabled()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				// The Java name has a capital G ("GetOfferwallEnabled") while the C# method starts
				// lowercase; the string here is what must match the activity.
				return currentActivity.Call<bool>("GetOfferwallEnabled");
			}
		}
		return false;
	}
	
	/// <summary>
	/// Returns whatever string the activity gives, or null off Android. getRalratiaLivePW behaves
	/// the same way.
	/// </summary>
	public static string getRalratiaLiveID()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				return currentActivity.Call<string>("getRalratiaLiveID");
			}
		}
		return null;
	}
	
	public static string getRalratiaLivePW()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				return currentActivity.Call<string>("getRalratiaLivePW");
			}
		}
		return null;
	}
	
	/// <summary>
	/// The Java method is "RalratiaLiveLoginCheck", with a capital R, unlike this C# name.
	/// </summary>
	public static void ralratiaLiveLoginCheck()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("RalratiaLiveLoginCheck");
			}
		}
	}
	
	/// <summary>
	/// Returns an int, not a bool. Callers compare against values such as the 1 returned by the
	/// debug override and the 0 returned off Android.
	/// </summary>
	public static int isRalratiaLiveLogined()
	{
		// The debug override is checked before the platform, so when both RbDebug._setting flags
		// are true the method returns 1 on every platform without touching Java.
		if( RbDebug._setting._isDebug && RbDebug._setting._IsRalraTiaLiveLogined )
		{
			return 1;
		}
		
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				// The type argument int means the Java method must return a Java int.
				return currentActivity.Call<int>("isRalratiaLiveLogined");
			}
		}
		return 0;
	}
	
	public static void requestRalratiaLiveLogin()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("requestRalratiaLiveLogin");
			}
		}
	}
	
	/// <summary>
	/// Invokes "requestRalratiaLiveOpen" with no arguments.
	/// </summary>
	public static void requestRalratiaLiveOpen( GameObject listener )
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("requestRalratiaLiveOpen");
			}
		}
	}
	
	/// <summary>
	/// Same early-return guard as showOfferButton. The flag picks "showRalratiaLive" or
	/// "hideRalratiaLive", whose names drop the "Button" suffix used here.
	/// </summary>
	public static void		showRalratiaLiveButton( bool bShow )
	{
		if ( _platform != RuntimePlatform.Android)
		{
			return;
		}
		
		using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
		{
			if( bShow )
			{
				currentActivity.Call("showRalratiaLive");
			}else
			{
				currentActivity.Call("hideRalratiaLive");
			}
		}
	}
	
	/// <summary>
	/// Forwards three strings to the Java method "ShopInit", a shorter name than this C# method.
	/// </summary>
	public static void GoogleShopInit(string url, string playerId, string auth )
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("ShopInit", url, playerId, auth);
			}
		}
	}
	
	/// <summary>
	/// Passes an int index and a product id string to "addSkuItemList". Each call adds one entry;
	/// the C# side keeps no list of its own.
	/// </summary>
	public static void	GoogleAddSkuItemList( int index, string ProductId )
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("addSkuItemList", index, ProductId);
			}
		}
	}
	
	/// <summary>
	/// Returns the activity's string directly. Off Android this falls back to string.Empty, not
	/// null or "0" as in the other getters here.
	/// </summary>
	public static string GoogleGetItemDetail()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				return currentActivity.Call<string>("GetItemDetail");
			}
		}
		return string.Empty;
	}
	
	/// <summary>
	/// Forwards the product id string to the Java method "BuyItem".
	/// </summary>
	public static void GoogleBuyItem( string ProductId )
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("BuyItem", ProductId);
			}
		}
	}
	
	// t store
	public static void	TstoreShopInit(string url, string playerId, string auth )
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("TstoreShopInit", url, playerId, auth);
			}
		}
	}
	
	/// <summary>
	/// Mirrors GoogleAddSkuItemList with the same (int, String) arguments, but calls a differently
	/// named Java method.
	/// </summary>
	public static void TstoreAddProductIdList(int index, string productId)
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("TstoreAddProductIdList", index, productId);
			}
		}
	}
	
	/// <summary>
	/// Unlike GoogleGetItemDetail, this calls Java without reading a result and returns void, so no
	/// item detail comes back to C# from this call.
	/// </summary>
	public static void TstoreGetItemDetail()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("TstoreGetItemDetail");
			}
		}
	}
	
	/// <summary>
	/// Forwards the product id string to "TstoreBuyItem".
	/// </summary>
	public static void TstoreBuyItem(string ProductId)
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("TstoreBuyItem", ProductId);
			}
		}
	}
	
	/// <summary>
	/// Passes the string unchanged to the activity; the clipboard work happens on the Java side.
	/// </summary>
	public static void	ClipBoardCopy( string str )
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("ClipBoardCopy", str);
			}
		}
	}
	
	/// <summary>
	/// Only the message text is sent; the C# side picks no recipient.
	/// </summary>
	public static void	SendSms( string message )
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("SendSms", message);
			}
		}
	}
	
	/// <summary>
	/// Subject and message go to Java as two separate strings, in that order.
	/// </summary>
	public static void	SendEmail( string subject, string message )
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("SendEmail", subject, message);
			}
		}
	}
	
	/// <summary>
	/// The C# name begins with a lowercase letter while its pair HideRalratiaLogo begins with a
	/// capital; each string matches its own C# name.
	/// </summary>
	public static void showRalratiaLogo()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("showRalratiaLogo");
			}
		}
	}
	
	public static void HideRalratiaLogo()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("HideRalratiaLogo");
			}
		}
	}
	
	/// <summary>
	/// The url is handed over unchanged; C# does not check it.
	/// </summary>
	public static void CallWebBrowser(string url)
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("CallWebBrowser", url);
			}
		}
	}
	
	/// <summary>
	/// Off Android this reports false, as if there were no vibrator.
	/// </summary>
	public static bool		HasVibrator()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				return currentActivity.Call<bool>("HasVibrator");
			}
		}
		return false;
	}
	
	/// <summary>
	/// The Java method must return a Java int.
	/// </summary>
	public static int GetOSVersion()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				return currentActivity.Call<int>("GetOSVersion");
			}
		}
		// -1 marks "not Android", so any value from Java can be told apart from this fallback.
		return -1;
	}
	
	/// <summary>
	/// Falls back to "0" off Android, like getUUID and getUDID.
	/// </summary>
	public static string		getRegId()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				return currentActivity.Call<string>("getRegId");
			}
		}
		return "0";
	}
	
	/// <summary>
	/// Calls "GetAppVersion" with a capital G, unlike this C# name.
	/// </summary>
	public static string		getAppVersion()
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				return currentActivity.Call<string>("GetAppVersion");
			}
		}
		// Off Android this fixed string stands in for the version, so code that compares versions
		// sees "1.0.0" in the editor.
		return "1.0.0";
	}
	
	/// <summary>
	/// The price goes to Java as a string. This C# name and the Java name "HasOffersPuchase" are
	/// spelled the same, so any rename must change both.
	/// </summary>
	public static void			HasOffersPuchase( string price )
	{
		if ( _platform == RuntimePlatform.Android)
		{
			using(AndroidJavaClass jcPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			using(AndroidJavaObject currentActivity = jcPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				currentActivity.Call("HasOffersPuchase", price);
			}
		}
	}
}
