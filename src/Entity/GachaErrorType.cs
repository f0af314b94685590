namespace Entity
{
	/// <summary>
	/// Why the server refused a draw.
	/// </summary>
	public enum GachaErrorType
	{
		NONE = 0,
		NOT_ENOUGH_CONSPIRACYPOINT = 1,
		NOT_ENOUGH_GACHA_TICKET = 2,
		OVER_MAX_KAIZIN_CARD = 3,
		NO_SUCH_GACHA = 4,
	}
}
