namespace Entity
{
	/// <summary>
	/// Another player as a friend list or a mission shows them.
	/// </summary>
	public class FriendInfo
	{
		public long playerId;
		public string name;
		public int lv;
	}
}
