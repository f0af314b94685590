namespace Entity
{
	/// <summary>
	/// The request to move the player's account to the world server: the account name and password to have there
	/// (empty keeps the account's own), the player's name there (empty keeps it), and whether to move over an account
	/// that the world server holds already.
	/// </summary>
	public class StartServerMigrationParam
	{
		public string accountName;
		public string password;
		public string playerName;
		public bool forced;
	}
}
