namespace Entity
{
	/// <summary>
	/// The error codes of a login (LoginResult.errorCode), as the login screens compare them.
	/// </summary>
	public static class LoginErrorType
	{
		public const int None = 0;
		public const int AccountNotFound = 1;
		public const int WrongPassword = 2;
		public const int DeviceNotMatch = 6;
	}
}
