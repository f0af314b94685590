// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
namespace UnityEngine
{
	// A blank clip (sounds are not shipped)
	public class AudioClip : Object
	{
		public float length { get { return 0f; } }
	}
}
