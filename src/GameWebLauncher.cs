using UnityEngine;

/// <summary>
/// The game's one web view (Instance): opens a page by its URL, and calls back when the page has
/// closed. While a page is open (isWebLoaded), the back key belongs to the page, and the screens
/// and pop-ups leave it alone.
/// </summary>
public class GameWebLauncher : WebLauncher
{
	private static GameWebLauncher _instance;

	public static GameWebLauncher Instance
	{
		get
		{
			if (_instance == null)
			{
				GameObject go = new GameObject("GameWebLauncher");
				DontDestroyOnLoad(go);
				_instance = go.AddComponent<GameWebLauncher>();
			}
			return _instance;
		}
	}

	// The launcher is made on first use, as its first page opens: WebLauncher's Start, which would
	// clear isWebLoaded a frame later while that page is open, is not to run
	void Start()
	{
	}

	/// <summary>
	/// A page asked for while another is open is not opened, and its close callback never runs.
	/// </summary>
	public void OpenWeb(string url, WebCloseCallback closeCb = null)
	{
		Url = url;
		loadMode = LoadMode.LOAD_FROM_URL;
		StartWeb(closeCb);
	}
}
