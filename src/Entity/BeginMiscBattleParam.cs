namespace Entity
{
	/// <summary>
	/// The start of a battle against the game's enemies (/players/{0}/miscBattle/begin): how many helpers to bring.
	/// </summary>
	public class BeginMiscBattleParam
	{
		public int helperCnt;
	}
}
