namespace Entity
{
	/// <summary>
	/// A change to the stack of a normal item: the item and the amount added.
	/// </summary>
	public class ItemStackChanged
	{
		public int itemId;
		public int delta;
	}
}
