namespace Entity
{
	/// <summary>
	/// The end of a battle against the game's enemies (/players/{0}/miscBattle/end).
	/// </summary>
	public class EndMiscBattleParam
	{
	}
}
