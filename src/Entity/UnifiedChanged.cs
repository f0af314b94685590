using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The changes that a request made to the player: values changed, items and gifts created, item stacks and DNA pieces.
	/// A value that did not change is null.
	/// </summary>
	public class UnifiedChanged
	{
		public LongChanged money;
		public IntChanged exp;
		public IntChanged rankPnt;
		public IntChanged itemCollectionPnt;
		public CreatedItems createdItems;
		public List<GiftBox> createdGifts;
		public List<ItemStackChanged> normalItemStacks;
		public List<DnaPieceQuantity> dnaPieces;
		public IntChanged energy;
		public IntChanged battleEnergy;
		public IntChanged ec;
		// The areas whose progress changed, whole
		public List<AreaStatus> areas;
	}
}
