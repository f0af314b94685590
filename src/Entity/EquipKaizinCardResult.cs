namespace Entity
{
	/// <summary>
	/// The answer to putting a kaizin card into the deck or taking it out (error: ItemErrorType).
	/// </summary>
	public class EquipKaizinCardResult
	{
		public int error;
	}
}
