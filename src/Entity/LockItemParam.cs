namespace Entity
{
	/// <summary>
	/// The item to lock, or unlock when it is locked, by number, and its category.
	/// </summary>
	public class LockItemParam
	{
		public long itemNo;
		public int itemCategory;
	}
}
