namespace Entity
{
	/// <summary>
	/// The end of a battle: the player's changes (the collection event's points).
	/// </summary>
	public class EndMiscBattleResult
	{
		public UnifiedChanged uc;
	}
}
