using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// A gift put in the player's gift box, with its rewards.
	/// </summary>
	public class GiftBox
	{
		public List<RewardQuantity> rewards;
	}
}
