namespace Entity
{
	/// <summary>
	/// An owned normal item: its id, the stack held and when it was acquired (server timestamp).
	/// </summary>
	public class NormalItem
	{
		public int itemId;
		public int stack;
		public long ctime;
	}
}
