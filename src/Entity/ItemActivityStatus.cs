using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The buff items held for missions and for battles.
	/// </summary>
	public class ItemActivityStatus
	{
		public List<ItemActivityStack> missionDrinks;
		public List<ItemActivityStack> battleDrinks;
	}
}
