namespace Entity
{
	/// <summary>
	/// The EC that the offerwall's gift gave, and the EC after.
	/// </summary>
	public class RewardCpiResult
	{
		public int delta;
		public int finalEC;
	}
}
