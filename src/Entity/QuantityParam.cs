namespace Entity
{
	/// <summary>
	/// A request for a number of things (/players/{0}/findStrangers).
	/// </summary>
	public class QuantityParam
	{
		public int count;
	}
}
