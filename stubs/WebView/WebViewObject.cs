// Stand-in for the web-view plugin's WebViewObject (not the plugin): no page is rendered. It records the page that it
// would show (Shown, and the log), and closes when asked: by its owner (which destroys it), or by the device's back key,
// which the plugin's view takes while it is visible, telling its owner that the page closed (OnWebClosed).
using System;
using System.Collections.Generic;
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
	public delegate void Callback(string msg);

	// Every page shown, in order (a URL, or the HTML given as a string)
	static readonly List<string> s_shown = new List<string>();

	public static IReadOnlyList<string> Shown { get { return s_shown; } }

	// The page showing now, null when no web view is visible
	public static string Current { get; private set; }

	// The object that the plugin tells of the page's close
	public GameObject ownerObj;

	// The page showing now sends a message to the game, as its script would through the plugin's bridge: the
	// owner's HandleEvent (WebLauncher) takes it. False when no page shows.
	public static bool PostPageMessage(string msg)
	{
		if (s_current == null || s_current.ownerObj == null) return false;
		Debug.Log("WebViewObject: page message " + msg);
		s_current.ownerObj.SendMessage("HandleEvent", msg);
		return true;
	}

	static WebViewObject s_current;

	Callback _callback;
	string _page;
	bool _isVisible;

	public void Init(Callback cb)
	{
		_callback = cb;
	}

	public void LoadURL(string url)
	{
		_page = url;
	}

	public void LoadHTMLStr(string html)
	{
		_page = html;
	}

	public void SetVisibility(bool visibility)
	{
		if (visibility && !_isVisible) {
			s_shown.Add(_page);
			Debug.Log("WebViewObject: shows " + _page);
		}
		_isVisible = visibility;
		Current = visibility ? _page : null;
		s_current = visibility ? this : null;
	}

	// No page runs here, so no script does anything
	public void EvaluateJS(string js)
	{
	}

	// The back key closes the view after the game's own handlers have seen it, as the plugin's view sits over the game
	void LateUpdate()
	{
		if (_isVisible && Input.GetKeyDown(KeyCode.Escape)) {
			Debug.Log("WebViewObject: closed by the back key");
			SetVisibility(false);
			if (ownerObj != null) {
				ownerObj.SendMessage("OnWebClosed", true, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	void OnDestroy()
	{
		if (_isVisible) {
			Debug.Log("WebViewObject: closed");
			_isVisible = false;
			Current = null;
			s_current = null;
		}
	}

	// A new run of the program (tests)
	public static void Reset()
	{
		s_shown.Clear();
		Current = null;
		s_current = null;
	}
}
