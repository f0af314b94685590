namespace Entity
{
	/// <summary>
	/// The end of a DNA strike battle: the result, the opponent, the DNA piece fought for, the coins won and the action log.
	/// </summary>
	public class EndStrikeBattleParam
	{
		public int winType;
		public long oppyPlayerId;
		public int cardId;
		public int pieceNo;
		public long coinCnt;
		public string actionData;
	}
}
