namespace Entity
{
	/// <summary>
	/// The kaizin card to put into the deck, by number, and the deck's slot that it takes (its place in the deck's
	/// number order; -1 or past the last card: a new slot); or the card to take out.
	/// </summary>
	public class EquipKaizinCardParam
	{
		public long kaizinCardNo;
		public int equipSlotIndex;
	}
}
