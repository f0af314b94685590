namespace Entity
{
	/// <summary>
	/// A changed int value: the value now and the change.
	/// </summary>
	public class IntChanged
	{
		public int now;
		public int delta;
	}
}
