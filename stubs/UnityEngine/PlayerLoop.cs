// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System;

namespace UnityEngine
{
	// Stand-in only: the engine's frame loop, driven by the host program and the tests.
	public static class PlayerLoop
	{
		// Set by Application.Quit; the host ends its loop, Run stops early
		public static bool QuitRequested { get; set; }

		// One frame: pending Starts, Update, coroutines and invokes, LateUpdate, then the destroys
		// asked for during the frame
		public static void Tick(float deltaSeconds)
		{
			if (deltaSeconds < 0f) deltaSeconds = 0f;
			Time.BeginFrame(deltaSeconds);
			Input.BeginFrame();
			try
			{
				Lifecycle.RunStarts();
				AndroidActivity.RunPending();
				Lifecycle.RunMessage("Update");
				Coroutine.RunPass();
				InvokeScheduler.RunPass();
				Lifecycle.RunMessage("LateUpdate");
				Lifecycle.FlushDestroys();
			}
			finally
			{
				Input.EndFrame();
			}
		}

		// Frames of `step` seconds until `seconds` of frame time have passed (or Quit). The frames run
		// as fast as they can, except that while a WWW request is in flight each frame first waits up
		// to `step` of real time for it, so that replies from a server arrive in the time simulated.
		public static void Run(float seconds, float step = 1f / 30f)
		{
			if (step <= 0f) step = 1f / 30f;
			int frames = Math.Max(1, (int)Math.Ceiling(seconds / step - 1e-4));
			for (int i = 0; i < frames && !QuitRequested; i++)
			{
				WWW.WaitForPending(TimeSpan.FromSeconds(step));
				Tick(step);
			}
		}

		// The scene's root objects, in creation order (for the host's `show`)
		public static GameObject[] RootObjects { get { return Lifecycle.Roots().ToArray(); } }

		// Every scene object, in creation order
		public static GameObject[] AllObjects { get { return Lifecycle.AllObjects().ToArray(); } }

		// Destroys every scene object and clears the engine's static state, for the next boot in the
		// same process. Resources.Root and Debug.WriteToConsole are settings and stay; PlayerPrefs
		// is read again from the folder that UNITY_PREFS_DIR names then.
		public static void Reset()
		{
			Lifecycle.Reset();
			Coroutine.Reset();
			InvokeScheduler.Reset();
			WWW.Reset();
			Time.Reset();
			Input.Reset();
			Application.Reset();
			PlayerPrefs.Reset();
			SystemInfo.Reset();
			Random.Reset();
			Resources.Reset();
			Shader.Reset();
			AudioListener.Reset();
			AndroidActivity.Reset();
			QuitRequested = false;
		}
	}
}
