namespace Entity
{
	/// <summary>
	/// The start of a DNA strike battle (/players/{0}/strikeBattle/begin2): the opponent, the DNA piece played for
	/// (the set's item and the piece's number) and how many helpers to bring.
	/// </summary>
	public class BeginStrikeBattleParam
	{
		public long oppyPlayerId;
		public int cardId;
		public int pieceNo;
		public int helperCnt;
	}
}
