namespace Entity
{
	/// <summary>
	/// A DNA piece gained: the item id of the DNA set it completes, and its number in the set.
	/// </summary>
	public class DnaPieceQuantity
	{
		public int compItemId;
		public int pieceNo;
	}
}
