namespace Entity
{
	/// <summary>
	/// An EC product of the bank: its store code, base EC and bonus percents.
	/// </summary>
	public class EcProduct
	{
		public string productCode;
		public string name;
		public string icon;
		public int ecOrigQuantity;
		public int ecBonusPercent;
		public int ecEventBonusPercent;
	}
}
