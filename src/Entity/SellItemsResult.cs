using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The answer to a sale or a break-down (error: ItemErrorType; nothing went unless it is 0): the money and
	/// the normal items that it gave.
	/// </summary>
	public class SellItemsResult
	{
		public int error;
		public LongChanged money;
		public List<ItemStackChanged> normalItemStacks;
	}
}
