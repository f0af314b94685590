// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
namespace UnityEngine
{
	// The clock is the frame loop's (PlayerLoop.Tick): every value here is simulated time.
	public static class Time
	{
		static float s_timeScale = 1f;

		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float unscaledTime { get; internal set; }
		// The sum of the frame steps, unscaled (the loop's stand-in for the wall clock)
		public static float realtimeSinceStartup { get { return unscaledTime; } }
		public static int frameCount { get; internal set; }

		public static float timeScale
		{
			get { return s_timeScale; }
			set { s_timeScale = value < 0f ? 0f : value; }
		}

		internal static void BeginFrame(float step)
		{
			frameCount++;
			unscaledDeltaTime = step;
			deltaTime = step * s_timeScale;
			unscaledTime += step;
			time += deltaTime;
		}

		internal static void Reset()
		{
			s_timeScale = 1f;
			deltaTime = unscaledDeltaTime = time = unscaledTime = 0f;
			frameCount = 0;
		}
	}
}
