using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The result of accepting a daily quest's reward: the day's quests now (the top one first) and what the reward
	/// changed of the player.
	/// </summary>
	public class AcceptDailyQuestRewardResult
	{
		public List<DailyQuestStatus> dailyQuestStats;
		public UnifiedChanged uc;
	}
}
