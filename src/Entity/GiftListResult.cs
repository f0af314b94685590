using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The gifts in the player's gift box.
	/// </summary>
	public class GiftListResult
	{
		public List<GiftBox> gifts;
	}
}
