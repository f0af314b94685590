namespace Entity
{
	/// <summary>
	/// A reward: its type, item id, count and the reason it was given.
	/// </summary>
	public class RewardQuantity
	{
		public int type;
		public int id;
		public int cnt;
		public int reason;
	}
}
