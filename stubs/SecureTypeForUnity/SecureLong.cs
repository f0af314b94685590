// Replacement for SecureTypeForUnity's SecureLong: a long kept XOR-masked with its own random key, checked on each read; the game's arithmetic and comparisons go through the conversions to and from long.
using System;

namespace SecureTypeForUnity
{
	public struct SecureLong : ISecureTypeWrapper
	{
		// default(SecureLong) (all zero) reads as 0 and passes the check.
		long _key;
		long _masked;
		long _check;

		public SecureLong(long value)
		{
			_key = Random.Shared.NextInt64(long.MinValue, long.MaxValue);
			_masked = value ^ _key;
			_check = Check(value, _key);
		}

		static long Check(long value, long key)
		{
			return unchecked((long)((ulong)value * 11400714819323198485ul) ^ (long)((ulong)key << 13 | (ulong)key >> 51));
		}

		long Read()
		{
			long value = _masked ^ _key;
			if (Check(value, _key) != _check)
				ISecureTypeWrapper.RaiseHackEvent();
			return value;
		}

		public static implicit operator SecureLong(long value)
		{
			return new SecureLong(value);
		}

		public static implicit operator long(SecureLong value)
		{
			return value.Read();
		}

		public override bool Equals(object obj)
		{
			if (obj is SecureLong)
				return Read() == ((SecureLong)obj).Read();
			if (obj is long)
				return Read() == (long)obj;
			return false;
		}

		public override int GetHashCode()
		{
			return Read().GetHashCode();
		}

		public override string ToString()
		{
			return Read().ToString();
		}
	}
}
