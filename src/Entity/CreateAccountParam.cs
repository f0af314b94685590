namespace Entity
{
	/// <summary>
	/// The account creation request: the id type and id (as LoginParam), the live account's password (MD5, hex), whether the account
	/// starts a new player (else it takes over the player last played on this device), the device id and the nation (server).
	/// </summary>
	public class CreateAccountParam
	{
		public int idType;
		public string accountId;
		public string password;
		public bool newStart;
		public string uuid;
		public int nation;
	}
}
