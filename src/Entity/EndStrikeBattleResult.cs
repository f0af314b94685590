namespace Entity
{
	/// <summary>
	/// The end of a strike battle: the player's changes (a won piece in dnaPieces, a completed set's item).
	/// </summary>
	public class EndStrikeBattleResult
	{
		public UnifiedChanged uc;
	}
}
