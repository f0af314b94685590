// Stand-in for the web-view plugin's Windows view (not the plugin): no page is rendered; it records the page that it
// would show, as WebViewObject does, and is closed by its owner (which destroys it).
using UnityEngine;

public class WebViewObjectWin32 : MonoBehaviour
{
	// The object that the plugin tells of the page's close
	public GameObject ownerObj;

	public void LoadURL(string url)
	{
		Debug.Log("WebViewObjectWin32: shows " + url);
	}

	public void LoadHTMLStr(string html)
	{
		Debug.Log("WebViewObjectWin32: shows " + html);
	}
}
