namespace Entity
{
	/// <summary>
	/// The end of a ranking battle: the result, the opponent, the coins won, the turns taken and the action log.
	/// </summary>
	public class EndRankingBattleParam
	{
		public int winType;
		public long oppyPlayerId;
		public long coinCnt;
		public int turns;
		public string actionData;
	}
}
