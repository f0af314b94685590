using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The cards that a request created.
	/// </summary>
	public class CreatedItems
	{
		public List<KaizinCard> kaizinCards;
		public List<PartsCard> partsCards;
	}
}
