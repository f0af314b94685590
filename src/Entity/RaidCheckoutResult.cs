using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The reply to a raid room's checkout: the player's raids, the rewards and the ranking step.
	/// </summary>
	public class RaidCheckoutResult
	{
		public int raidCnt;
		public UnifiedChanged rewards;
		public List<RewardQuantity> stepReward;
		public int rankPnt;
		public int nextStepRankPnt;
		public List<RewardQuantity> nextStepRewards;
	}
}
