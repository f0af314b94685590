namespace Entity
{
	/// <summary>
	/// The character that a new player chooses first: the leader (LeaderDb), the player's name, the player id of the
	/// invite code typed (0 none) and the country (CountryDb).
	/// </summary>
	public class SelectCharParam
	{
		public int leaderId;
		public string playerName;
		public long inviteCode;
		public string countryCode;
	}
}
