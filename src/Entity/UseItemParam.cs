namespace Entity
{
	/// <summary>
	/// The use of one stack of an item: its id, the content it is used in and how many.
	/// </summary>
	public class UseItemParam
	{
		public int itemId;
		public int contentType;
		public int cnt;
	}
}
