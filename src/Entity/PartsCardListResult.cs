using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The player's parts cards.
	/// </summary>
	public class PartsCardListResult
	{
		public List<OwnedPartsCard> partsCards;
	}
}
