namespace Entity
{
	/// <summary>
	/// A draw: the gacha (0 the conspiracy gacha), how many cards, and whether a ticket pays for it.
	/// </summary>
	public class PlayGachaParam
	{
		public int gachaId;
		public int count;
		public bool byTicket;
	}
}
