namespace Entity
{
	/// <summary>
	/// The bank's list: the player's EC and money, the EC products, the time sale with its end (server timestamp) and the
	/// minutes until the next one, and the special packs.
	/// </summary>
	public class EcItemListResult
	{
		public int ec;
		public int money;
		public EcProduct[] ecProducts;
		public ECTimeSaleProduct[] timeSaleProducts;
		public long timeSaleEndTime;
		public int timeSaleTermMin;
		public ECPackageProduct[] packageProducts;
	}
}
