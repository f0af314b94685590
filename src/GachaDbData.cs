/// <summary>
/// The gacha table's ids: the gacha that a draw, a ticket or a box belongs to.
/// </summary>
public class GachaDbData
{
	public class GachaId
	{
		// The conspiracy gacha, paid with conspiracy points
		public const int CONSPIRACY = 0;
		// The event's box gacha, paid with its tickets
		public const int SERIAL_PREMIUM = 3;
	}
}
