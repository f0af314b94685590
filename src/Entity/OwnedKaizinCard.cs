using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// A kaizin card that a player holds, as the card list gives it: its number, its card id (KaizinCardDb),
	/// extensions, cal, skill level and cost, whether a deck holds it, whether it is locked, whether it
	/// came since the last list, and the parts cards that it wears.
	/// </summary>
	public class OwnedKaizinCard
	{
		public long no;
		public int itemId;
		public int extLv;
		public long cal;
		public int skillLv;
		public int cost;
		public bool isEquipped;
		public bool isLocked;
		public bool isNew;
		public List<OwnedPartsCard> partsCards;
	}
}
