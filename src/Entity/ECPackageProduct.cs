namespace Entity
{
	/// <summary>
	/// A special pack sold for EC: its store code, rewards, base EC, sale period (server timestamps) and purchases left.
	/// </summary>
	public class ECPackageProduct
	{
		public string productCode;
		public RewardQuantity[] rewards;
		public int ecOrigQuantity;
		public long beginTime;
		public long endTime;
		public int remain;
		public string icon;
	}
}
