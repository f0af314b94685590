using UnityEngine;

/// <summary>
/// The game's one web view (Instance). While a page is open (isWebLoaded), the back key belongs to
/// the page, and the pop-ups leave it alone.
/// </summary>
public class GameWebLauncher : MonoBehaviour
{
	public bool isWebLoaded = false;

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
}
