namespace Entity
{
	/// <summary>
	/// The tickets that the player holds for one gacha.
	/// </summary>
	public class GachaTicket
	{
		public int gachaId;
		public int count;
	}
}
