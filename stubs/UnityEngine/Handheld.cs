// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
namespace UnityEngine
{
	public enum FullScreenMovieControlMode
	{
		Full = 0,
		Minimal = 1,
		CancelOnInput = 2,
		Hidden = 3,
	}

	public static class Handheld
	{
		// No movie is shown: the call is logged and returns at once, as if the movie had ended
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
		{
			Debug.Log("Handheld.PlayFullScreenMovie: " + path);
			return true;
		}

		// The device's vibration: logged
		public static void Vibrate()
		{
			Debug.Log("Handheld.Vibrate");
		}
	}
}
