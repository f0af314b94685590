using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The start of a battle: the player's changes and the helpers that join its support actions.
	/// </summary>
	public class BeginMiscBattleResult
	{
		public UnifiedChanged uc;
		public List<BattlePlayer> helpers;
	}
}
