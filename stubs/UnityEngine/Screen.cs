// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
namespace UnityEngine
{
	// A fixed portrait phone screen
	public static class Screen
	{
		public static int width { get { return 640; } }
		public static int height { get { return 960; } }
	}
}
