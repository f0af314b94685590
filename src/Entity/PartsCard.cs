namespace Entity
{
	/// <summary>
	/// An owned parts card.
	/// </summary>
	public class PartsCard
	{
		public int itemId;
	}
}
