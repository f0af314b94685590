using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The reply of /missionRoom/reward: what the reward changed, and the new reward and its index when spun once more.
	/// </summary>
	public class DungeonMissionRewardResult
	{
		public UnifiedChanged uc;
		public List<RewardQuantity> dungeonMissionRewards;
		public long dungeonMissionRewardIdx;
	}
}
