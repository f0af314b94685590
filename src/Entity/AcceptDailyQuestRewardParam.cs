namespace Entity
{
	/// <summary>
	/// The request to accept a done daily quest's reward.
	/// </summary>
	public class AcceptDailyQuestRewardParam
	{
		public int questId;
	}
}
