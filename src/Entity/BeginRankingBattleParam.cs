namespace Entity
{
	/// <summary>
	/// The start of a ranking battle (/players/{0}/rankingBattle/begin): how many helpers to bring.
	/// </summary>
	public class BeginRankingBattleParam
	{
		public int helperCnt;
	}
}
