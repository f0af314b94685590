namespace Entity
{
	/// <summary>
	/// /players/{0}/giveReward: a change of the player's energy (negative: spent).
	/// </summary>
	public class GiveRewardParam
	{
		public long tx;
		public int energy;
	}
}
