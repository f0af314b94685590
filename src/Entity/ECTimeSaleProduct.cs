namespace Entity
{
	/// <summary>
	/// An EC product on time sale, with the prices as the store shows them.
	/// </summary>
	public class ECTimeSaleProduct
	{
		public string productCode;
		public string name;
		public string icon;
		public int ecQuantity;
		public string origPrice;
		public string salePrice;
		public int salePercent;
	}
}
