// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
namespace UnityEngine
{
	// A blank font (art is never shipped)
	public sealed class Font : Object
	{
	}
}
