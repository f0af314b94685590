/// <summary>
/// Definitions shared across the client: the languages, the attack types and the nations' GMT offsets.
/// </summary>
public static class CommonDefine
{
	/// <summary>
	/// The languages of the game's text; sent to the server as an int.
	/// </summary>
	public enum LangType
	{
		Kor,
		Jpn,
		Eng,
		Tcn,
		Scn,
		Ger,
		InvalidCountry,
	}

	/// <summary>
	/// The kind of a card's attack (no member is named by the callers yet).
	/// </summary>
	public enum AttackType
	{
	}

	/// <summary>
	/// Whole hours from GMT by nation index, as TimeMgr numbers them: 0 global, 1 Korea, 2 Japan, 3 Taiwan.
	/// </summary>
	public static readonly int[] NATION_GMT_OFFSETS = { 0, 9, 9, 8 };
}
