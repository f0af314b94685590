namespace Entity
{
	/// <summary>
	/// The parts card to put on, or take off, by number.
	/// </summary>
	public class EquipPartsCardParam
	{
		public long partsCardNo;
	}
}
