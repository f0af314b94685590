namespace Entity
{
	/// <summary>
	/// The error codes of a move to the world server (ServerMigrationResult.error). 5 and 6 are the names already
	/// taken there (WorldServerAlert); 5 with the player's name and level means the account itself is there already.
	/// </summary>
	public enum ServerMigrationErrorCode
	{
		NONE = 0,
		ACCOUNT_BANNED = 1,
		ALREADY_MIGRATED = 2,
		INVALID_LOGIN_TYPE = 3,
		ACCOUNT_NAME_IS_ALREADY = 5,
		LEADER_NAME_IS_ALREADY = 6,
	}
}
