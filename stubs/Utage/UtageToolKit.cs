// Replacement for Utage's UtageToolKit: only Assert, which logs the message as an error when the condition fails and lets the caller go on.
using UnityEngine;

namespace Utage
{
	public static class UtageToolKit
	{
		public static void Assert(bool condition, string message)
		{
			if (!condition)
				Debug.LogError(message);
		}
	}
}
