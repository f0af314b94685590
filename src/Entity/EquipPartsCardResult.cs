namespace Entity
{
	/// <summary>
	/// The answer to putting a parts card on or taking it off (error: ItemErrorType): the kaizin card that wears it now
	/// (0 none).
	/// </summary>
	public class EquipPartsCardResult
	{
		public int error;
		public long kaizinCardNo;
	}
}
