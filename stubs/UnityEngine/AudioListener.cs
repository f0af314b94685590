// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
namespace UnityEngine
{
	// No sound is played; the settings are kept
	public class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }

		internal static void Reset()
		{
			volume = 1f;
			pause = false;
		}
	}
}
