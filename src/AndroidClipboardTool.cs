/*
 * Copies text to the Android system clipboard through the current Unity activity; on any other
 * platform the constructor leaves the Java handles null and SetClipBoard returns before touching
 * them.
 */
using UnityEngine;

public class AndroidClipboardTool
{
	AndroidJavaClass _unityPlayer;
	AndroidJavaClass _customActivity;
	AndroidJavaObject _currentActivity;

	public AndroidClipboardTool()
	{
	    if (Application.platform == RuntimePlatform.Android)
	    {
		    _unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		    _currentActivity = _unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
	    }
	}

	public void SetClipBoard(string stringText)
	{
		if (Application.platform != RuntimePlatform.Android)
			return;

		AndroidJavaObject clipObject = _currentActivity.Call<AndroidJavaObject>("getSystemService", "clipboard");
		clipObject.Call("setText", stringText);

		// Both Java handles are released after one copy, so each instance serves a single
		// SetClipBoard call.
		_currentActivity.Dispose();
		_unityPlayer.Dispose(); // Cleanup the AndroidJavaObjects when youre done, otherwise you will leak memory
	}
}
