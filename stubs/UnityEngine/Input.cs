// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System.Collections.Generic;

namespace UnityEngine
{
	// No device: keys and buttons are pressed by the host (PressKey, PressMouseButton) for one frame.
	public static class Input
	{
		static readonly HashSet<KeyCode> s_pendingKeys = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> s_frameKeys = new HashSet<KeyCode>();
		static readonly HashSet<int> s_pendingButtons = new HashSet<int>();
		static readonly HashSet<int> s_frameButtons = new HashSet<int>();

		public static bool GetKeyDown(KeyCode key) { return s_frameKeys.Contains(key); }
		public static bool GetKey(KeyCode key) { return s_frameKeys.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return false; }
		public static bool GetMouseButton(int button) { return s_frameButtons.Contains(button); }
		public static bool GetMouseButtonDown(int button) { return s_frameButtons.Contains(button); }
		public static bool GetMouseButtonUp(int button) { return false; }
		public static bool anyKeyDown { get { return s_frameKeys.Count > 0 || s_frameButtons.Count > 0; } }
		public static Vector3 mousePosition { get { return Vector3.zero; } }

		// Stand-in only: the key is down (GetKeyDown, GetKey) during the next frame
		public static void PressKey(KeyCode key) { s_pendingKeys.Add(key); }
		// Stand-in only: the mouse button (0 = the touch) is down during the next frame
		public static void PressMouseButton(int button) { s_pendingButtons.Add(button); }

		internal static void BeginFrame()
		{
			s_frameKeys.Clear();
			s_frameKeys.UnionWith(s_pendingKeys);
			s_pendingKeys.Clear();
			s_frameButtons.Clear();
			s_frameButtons.UnionWith(s_pendingButtons);
			s_pendingButtons.Clear();
		}

		internal static void EndFrame()
		{
			s_frameKeys.Clear();
			s_frameButtons.Clear();
		}

		internal static void Reset()
		{
			s_pendingKeys.Clear();
			s_pendingButtons.Clear();
			EndFrame();
		}
	}
}
