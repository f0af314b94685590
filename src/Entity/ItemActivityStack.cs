namespace Entity
{
	/// <summary>
	/// One kind of buff item and how many are held.
	/// </summary>
	public class ItemActivityStack
	{
		public int cnt;
	}
}
