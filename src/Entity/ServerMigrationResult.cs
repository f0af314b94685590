namespace Entity
{
	/// <summary>
	/// The result of moving an account to another world server: the error code (ServerMigrationErrorCode) and the player moved.
	/// </summary>
	public class ServerMigrationResult
	{
		public int error;
		public string playerName;
		public int lv;
	}
}
