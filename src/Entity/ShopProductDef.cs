using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// A product of the item shop; the dates are server timestamps and isSet is 1 for a set product.
	/// </summary>
	public class ShopProductDef
	{
		public int id;
		public List<RewardQuantity> rewards;
		public string name;
		public string desc;
		public int type;
		public int payType;
		public int origPrice;
		public int salePrice;
		public long beginDate;
		public long endDate;
		public int leftCnt;
		public string icon;
		public int sortF;
		public int isSet;
	}
}
