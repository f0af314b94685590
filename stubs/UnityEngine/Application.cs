// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		static LogCallback s_logCallback;
		static readonly List<string> s_openedUrls = new List<string>();

		// The game is built for its Android phone host
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isPlaying { get { return true; } }
		public static int targetFrameRate { get; set; } = -1;

		// The app's own files: the PlayerPrefs folder (UNITY_PREFS_DIR), made on first use
		public static string persistentDataPath
		{
			get
			{
				string dir = PlayerPrefs.Folder;
				System.IO.Directory.CreateDirectory(dir);
				return dir;
			}
		}

		// Stand-in only: every URL passed to OpenURL, in order
		public static IList<string> OpenedUrls { get { return s_openedUrls; } }

		// The one handler that Unity 4 keeps; null removes it
		public static void RegisterLogCallback(LogCallback handler) { s_logCallback = handler; }
		// Further listeners, beside the registered callback
		public static event LogCallback logMessageReceived;

		public static void OpenURL(string url)
		{
			s_openedUrls.Add(url);
			Debug.Log("Application.OpenURL: " + url);
		}

		// Ends the frame loop (PlayerLoop.QuitRequested)
		public static void Quit()
		{
			Debug.Log("Application.Quit");
			PlayerLoop.QuitRequested = true;
		}

		internal static void DispatchLog(string condition, string stackTrace, LogType type)
		{
			LogCallback callback = s_logCallback;
			if (callback != null) callback(condition, stackTrace, type);
			LogCallback listeners = logMessageReceived;
			if (listeners != null) listeners(condition, stackTrace, type);
		}

		internal static void Reset()
		{
			s_logCallback = null;
			logMessageReceived = null;
			s_openedUrls.Clear();
			targetFrameRate = -1;
		}
	}
}
