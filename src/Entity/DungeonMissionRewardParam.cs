namespace Entity
{
	/// <summary>
	/// /players/{0}/missionRoom/reward: the battle mission whose reward is taken, and whether it is spun once more (paid).
	/// </summary>
	public class DungeonMissionRewardParam
	{
		public int missionId;
		public bool isOnceMore;
	}
}
