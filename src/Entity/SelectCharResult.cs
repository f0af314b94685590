namespace Entity
{
	/// <summary>
	/// The result of choosing the character: 0, 1 for an empty name, or 6 for a name that another player holds
	/// (ServerMigrationErrorCode.LEADER_NAME_IS_ALREADY, as the world server answers).
	/// </summary>
	public class SelectCharResult
	{
		public int errorCode;
	}
}
