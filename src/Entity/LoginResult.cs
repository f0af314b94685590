namespace Entity
{
	/// <summary>
	/// The login result: the error code (LoginErrorType), the player's id, name and country, the mission left running (-1 none),
	/// whether the player has yet to choose a character, and the player's exp and energy.
	/// </summary>
	public class LoginResult
	{
		public int errorCode;
		public long playerId;
		public string playerName;
		public string countryCode;
		public int missionId;
		public bool needCharSelect;
		// The player's exp, energy and most energy
		public int exp;
		public int energy;
		public int maxEnergy;
	}
}
