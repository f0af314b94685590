namespace Entity
{
	/// <summary>
	/// A comment left by a player, with the sender's profile; time is a server timestamp.
	/// </summary>
	public class CommentMsg
	{
		public long id;
		public long senderId;
		public string senderName;
		public long time;
		public string text;
		public int senderKaizinType;
		public int senderCostumeId;
		public int senderAgitId;
		public long senderLv;
		public string senderCountryCode;
	}
}
