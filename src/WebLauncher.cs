/*
 * Shows an in-game web view and routes its messages back into the UI. StartWeb stores a close
 * callback and uses isWebLoaded to avoid opening twice. It loads HTML from a text resource when
 * asked, then creates a WebViewObject that loads either Url or HtmlString. OnWebClosed destroys
 * the view objects and clears the guard. HandleEvent closes the view without the callback, then
 * turns a known message string into a popup, root UI or move UI event.
 */
using UnityEngine;
using System.IO;

public class WebLauncher : MonoBehaviour
{
	protected string Url;

	protected	string HtmlString;

	/// <summary>
	/// True from StartWeb until OnWebClosed. While it is set, further StartWeb calls return without
	/// doing anything.
	/// </summary>
	public bool isWebLoaded;

	public enum LoadMode
	{
		LOAD_FROM_URL		=0,
		LOAD_FROM_HTML_STRING	=1,
		LOAD_FROM_HTML_FILE		=2
	}
	public delegate void WebCloseCallback();

	private WebViewObject			webViewObject;
	private WebViewObjectWin32		webViewObjectWin32;
	private WebCloseCallback		_closeCb;

	public LoadMode		loadMode = LoadMode.LOAD_FROM_URL;

	public bool 		turnOffWebView = false;

	// Use this for initialization
	void Start ()
	{
		isWebLoaded = false;
	}

	public void StartWeb(WebCloseCallback closeCb)
	{
		_closeCb = closeCb;
		// In debug builds with turnOffWebView set, the page is skipped and the close callback runs
		// at once, so callers continue as if the user had closed it.
		if (RbDebug._setting._isDebug && turnOffWebView)
		{
			OnWebClosed(true);
			return;
		}

		if (isWebLoaded)
			return;
		isWebLoaded = true;

		if (loadMode == LoadMode.LOAD_FROM_HTML_FILE)
		{
			HtmlString = ReadFromFile ("test");
		}

		StartWebObject ();
	}

	void StartWebObject()
	{
		webViewObject = (new GameObject("WebViewObject")).AddComponent<WebViewObject>();
		webViewObject.Init(
			(msg) => { return; });
		webViewObject.ownerObj = gameObject;

		if (loadMode == LoadMode.LOAD_FROM_URL)
			webViewObject.LoadURL(Url);
		else
			webViewObject.LoadHTMLStr( HtmlString );

		webViewObject.SetVisibility(true);

		// On the macOS and iOS platforms, adds a window.Unity.call helper once the page loads. The
		// helper passes a message out by briefly adding an iframe whose src is unity: followed by
		// the message.
		switch (Application.platform) {
		case RuntimePlatform.OSXEditor:
		case RuntimePlatform.OSXPlayer:
		case RuntimePlatform.IPhonePlayer:
			webViewObject.EvaluateJS(
				@"window.addEventListener('load', function() {" +
					@"	window.Unity = {" +
					@"		call:function(msg) {" +
					@"			var iframe = document.createElement('IFRAME');" +
					@"			iframe.setAttribute('src', 'unity:' + msg);" +
					@"			document.documentElement.appendChild(iframe);" +
					@"			iframe.parentNode.removeChild(iframe);" +
					@"			iframe = null;" +
					@"		}" +
					@"	}}, false);");
			break;
		}
	}

	void StartWin32WebObject()
	{
		webViewObjectWin32 = (new GameObject("WebViewObjectWin32")).AddComponent<WebViewObjectWin32>();

		if (loadMode == LoadMode.LOAD_FROM_URL)
			webViewObjectWin32.LoadURL(Url);
		else
			webViewObjectWin32.LoadHTMLStr( HtmlString );

		webViewObjectWin32.ownerObj = gameObject;
	}

	private string		ReadFromFile(string fileName)
	{
		// Joins the resource's lines with no separator, so line breaks do not survive.
		TextAsset bindata = Resources.Load(fileName, typeof(TextAsset)) as TextAsset;

		string retStr = "";
		string sStr;
		StringReader sr = null;

		sr = new StringReader(bindata.text);
		if (sr == null)
		{
			Debug.Log("puzzles.txt not found or not readable");
		}
		else
		{
			while((sStr = sr.ReadLine()) != null)
			{
				retStr = retStr + sStr;
			}
		}

		return retStr;
	}

	/// <summary>
	/// Destroys whichever view objects exist. With callCloseCb false, the stored callback is kept
	/// but not invoked.
	/// </summary>
	public void OnWebClosed(bool callCloseCb = true)
	{
		if (webViewObject != null)
			Destroy (webViewObject.gameObject);
		if (webViewObjectWin32 != null)
			Destroy(webViewObjectWin32.gameObject);
		isWebLoaded = false;
		if (callCloseCb && _closeCb != null)
			_closeCb ();
	}

	public void	HandleEvent(string message)
	{
		// Closes the view first, without the close callback. A message that matches none of the
		// strings below only closes the view.
		OnWebClosed (false);

		if (message == "go_to_pre_register_event")
		{
			CvEventMgr.ActivatePopUpEventArgs e = 
					new CvEventMgr.ActivatePopUpEventArgs (new PreRegisterUiData());

			CvEventMgr.SendActivatePopUpEvent (e);
		}
		else if (message == "mission_acquired_item_cal_ui_to_shop_item_ui")
		{
			// Each mission_acquired_item_cal_ui_to_ message maps to exactly one root UI id. The
			// enhance scene has separate ids for skill enhance, extend level and evolve.
			CvEventMgr.SendWebToRootUiEvent( new CvEventMgr.WebToRootUiEventArgs(UiId.Shop_ItemUi) );
		}
		else if (message == "mission_acquired_item_cal_ui_to_edit_deck_ui")
		{
			CvEventMgr.SendWebToRootUiEvent( new CvEventMgr.WebToRootUiEventArgs(UiId.DeckManageSceneUi ) );
		}
		else if (message == "mission_acquired_item_cal_ui_to_enhance_ui")
		{
			CvEventMgr.SendWebToRootUiEvent( new CvEventMgr.WebToRootUiEventArgs(UiId.KaizinCardEnhanceSceneUi ) );
		}
		else if (message == "mission_acquired_item_cal_ui_to_inventory_kaizin_ui")
		{
			CvEventMgr.SendWebToRootUiEvent( new CvEventMgr.WebToRootUiEventArgs(UiId.InventorySceneUi ) );
		}
		else if (message == "mission_acquired_item_cal_ui_to_skill_enhance_ui")
		{
			CvEventMgr.SendWebToRootUiEvent( new CvEventMgr.WebToRootUiEventArgs(UiId.KaizinCardEnhanceSceneUi_KaizinSkillEnhanceUi ) );
		}
		else if (message == "mission_acquired_item_cal_ui_to_extend_lv_ui")
		{
			CvEventMgr.SendWebToRootUiEvent( new CvEventMgr.WebToRootUiEventArgs(UiId.KaizinCardEnhanceSceneUi_KaizinCardExtendLvUi ) );
		}
		else if (message == "mission_acquired_item_cal_ui_to_evolve_ui")
		{
			CvEventMgr.SendWebToRootUiEvent( new CvEventMgr.WebToRootUiEventArgs(UiId.KaizinCardEnhanceSceneUi_KaizinCardEvolveUi ) );
		}
		else if (message == "go_to_server_transport_scene_ui")
		{
			// Sent as a move UI event tagged with this sender and null extra data, not as a root
			// UI change.
			CvEventMgr.SendMoveUiEvent(this, 
					new CvEventMgr.MoveUiEventArgs(UiId.ServerTransportSceneUi, null));
		}
	}
}
