using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The start of a ranking battle: the opponent that the server matched (null none) and its kind, the player's
	/// changes and the helpers.
	/// </summary>
	public class BeginRankingBattleResult
	{
		public BattlePlayer oppy;
		public int oppyType;
		public UnifiedChanged uc;
		public List<BattlePlayer> helpers;
	}
}
