namespace Entity
{
	/// <summary>
	/// An owned kaizin card: its card id, extension level and accumulated cal.
	/// </summary>
	public class KaizinCard
	{
		public int itemId;
		public int extLv;
		public long cal;
	}
}
