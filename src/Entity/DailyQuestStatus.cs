namespace Entity
{
	/// <summary>
	/// The status of a daily or event quest: the quest, what the player did of it today of its goal, its reward, and
	/// whether the reward was accepted.
	/// </summary>
	public class DailyQuestStatus
	{
		public int questId;
		public int cnt;
		public int goal;
		public RewardQuantity reward;
		public bool accepted;
	}
}
