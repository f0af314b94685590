namespace Entity
{
	/// <summary>
	/// A parts card that a player holds, as the parts list gives it: its number, its card id (PartsCardDb), when it came,
	/// and the kaizin card that wears it (0 none).
	/// </summary>
	public class OwnedPartsCard
	{
		public long no;
		public int itemId;
		public long ctime;
		public long kaizinCardNo;
	}
}
