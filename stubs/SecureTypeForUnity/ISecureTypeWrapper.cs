// Replacement for SecureTypeForUnity's ISecureTypeWrapper: the static event raised when a masked value was changed in memory.
using System;

namespace SecureTypeForUnity
{
	public interface ISecureTypeWrapper
	{
		public static event Action SecureTypeHackEvent;

		internal static void RaiseHackEvent()
		{
			Action handler = SecureTypeHackEvent;
			if (handler != null)
				handler();
		}
	}
}
