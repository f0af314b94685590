using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// A gift put in the player's gift box, with its rewards.
	/// </summary>
	public class GiftBox
	{
		public long id;
		// Why it was given (the client's GiftType), the sender's message and when (server timestamp, ms)
		public int type;
		public string msg;
		public long time;
		public List<RewardQuantity> rewards;
	}
}
