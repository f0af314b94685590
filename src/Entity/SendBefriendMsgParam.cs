namespace Entity
{
	/// <summary>
	/// /players/{0}/msgs/sendBefriendMsg: the player asked to be a friend.
	/// </summary>
	public class SendBefriendMsgParam
	{
		public long recipientId;
	}
}
