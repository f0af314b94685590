/// <summary>
/// The player that the logged-in account plays, as the client logic keeps it.
/// </summary>
public class Player
{
	// The country the player chose (world server); empty until chosen
	public string _countryCode { get; private set; }

	public void UpdateCountryCode(string countryCode)
	{
		_countryCode = countryCode;
	}
}
