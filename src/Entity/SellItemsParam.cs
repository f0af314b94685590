using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The items to sell (or break down), by number, and their category (1 kaizin cards, 2 parts cards).
	/// </summary>
	public class SellItemsParam
	{
		public List<long> itemNos;
		public int itemCategory;
	}
}
