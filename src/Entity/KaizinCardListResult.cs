using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The player's kaizin cards and how many the inventory holds at most.
	/// </summary>
	public class KaizinCardListResult
	{
		public List<OwnedKaizinCard> kaizinCards;
		public int maxKaizinCardCount;
	}
}
