// Replacement for SecureTypeForUnity's SecureInt: an int kept XOR-masked with its own random key, checked on each read; the game's arithmetic and comparisons go through the conversions to and from int.
using System;

namespace SecureTypeForUnity
{
	public struct SecureInt : ISecureTypeWrapper
	{
		// default(SecureInt) (all zero) reads as 0 and passes the check.
		int _key;
		int _masked;
		int _check;

		public SecureInt(int value)
		{
			_key = Random.Shared.Next(int.MinValue, int.MaxValue);
			_masked = value ^ _key;
			_check = Check(value, _key);
		}

		static int Check(int value, int key)
		{
			return unchecked((int)((uint)value * 2654435761u) ^ (int)((uint)key << 13 | (uint)key >> 19));
		}

		int Read()
		{
			int value = _masked ^ _key;
			if (Check(value, _key) != _check)
				ISecureTypeWrapper.RaiseHackEvent();
			return value;
		}

		public static implicit operator SecureInt(int value)
		{
			return new SecureInt(value);
		}

		public static implicit operator int(SecureInt value)
		{
			return value.Read();
		}

		public override bool Equals(object obj)
		{
			if (obj is SecureInt)
				return Read() == ((SecureInt)obj).Read();
			if (obj is int)
				return Read() == (int)obj;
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
