/// <summary>
/// The migration errors (Entity.ServerMigrationErrorCode) that the overlap-name popup asks a new
/// name for: the account name or the leader name is already taken on the world server.
/// </summary>
public static class WorldServerAlert
{
	public const int ACCOUNT_NAME_IS_ALREADY = (int)Entity.ServerMigrationErrorCode.ACCOUNT_NAME_IS_ALREADY;
	public const int LEADER_NAME_IS_ALREADY = (int)Entity.ServerMigrationErrorCode.LEADER_NAME_IS_ALREADY;
}
