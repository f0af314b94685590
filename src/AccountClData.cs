/// <summary>
/// The logged-in account as the client logic keeps it; the player id goes into every
/// /players/{0} request.
/// </summary>
public class AccountClData
{
	public long _playerId;
}
