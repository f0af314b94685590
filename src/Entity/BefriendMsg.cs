namespace Entity
{
	/// <summary>
	/// A friend request that the player got: its id and time (a server timestamp), and the sender's id, level, kaizin
	/// type, costume, name, friend count, agit and country.
	/// </summary>
	public class BefriendMsg
	{
		public long id;
		public long time;
		public long senderId;
		public int senderLv;
		public int senderType;
		public int senderCostumeId;
		public string senderName;
		public int senderFriendCnt;
		public int senderAgitId;
		public string senderCountryCode;
	}
}
