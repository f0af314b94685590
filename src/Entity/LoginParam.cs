namespace Entity
{
	/// <summary>
	/// The login request: the id type (0 guest, 1 Ralratia Live, 2 dev, 3 Facebook, 4 live account), the id (a guest's is its device id),
	/// the live account's password (MD5, hex), whether the account must have been played last on this device, the device id and the nation (server).
	/// </summary>
	public class LoginParam
	{
		public int idType;
		public string accountId;
		public string password;
		public bool deviceCheck;
		public string uuid;
		public int nation;
	}
}
