namespace Entity
{
	/// <summary>
	/// The gift that the player takes from the gift box.
	/// </summary>
	public class AcceptGiftParam
	{
		public long giftId;
	}
}
