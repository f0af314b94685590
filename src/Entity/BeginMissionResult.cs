using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The reply of /missionRoom/begin: what the entry changed (the energy spent) and the room; for a battle mission, the
	/// reward that its reward spin gives and the index of that reward (RewardIndex).
	/// </summary>
	public class BeginMissionResult
	{
		public UnifiedChanged uc;
		public MissionRoom room;
		public List<RewardQuantity> dungeonMissionRewards;
		public long dungeonMissionRewardIdx;
	}
}
