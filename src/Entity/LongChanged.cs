namespace Entity
{
	/// <summary>
	/// A changed long value: the value now and the change.
	/// </summary>
	public class LongChanged
	{
		public long now;
		public long delta;
	}
}
