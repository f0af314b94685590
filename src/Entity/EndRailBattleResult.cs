using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The reply to a raid encounter's end: the player's changes and raids, whether the boss left alive was pushed to
	/// the others as a raid room, and the ranking step.
	/// </summary>
	public class EndRailBattleResult
	{
		public UnifiedChanged uc;
		public int raidCnt;
		public bool pushSent;
		public List<RewardQuantity> stepReward;
		public int rankPnt;
		public int nextStepRankPnt;
		public List<RewardQuantity> nextStepRewards;
	}
}
