using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The start of a strike battle: the player's changes (the battle energy spent), the helpers, and whether the
	/// opponent set a trap.
	/// </summary>
	public class BeginStrikeBattleResult
	{
		public UnifiedChanged uc;
		public List<BattlePlayer> helpers;
		public bool entrapped;
	}
}
