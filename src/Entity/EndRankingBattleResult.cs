using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The end of a ranking battle: the player's changes (rank points in uc.rankPnt), the straight wins, the total rank
	/// points, the step reward reached (null none) and the next step's points and rewards.
	/// </summary>
	public class EndRankingBattleResult
	{
		public UnifiedChanged uc;
		public int straightWins;
		public int rankPnt;
		public List<RewardQuantity> stepReward;
		public int nextStepRankPnt;
		public List<RewardQuantity> nextStepRewards;
	}
}
