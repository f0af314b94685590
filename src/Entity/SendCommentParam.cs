namespace Entity
{
	/// <summary>
	/// /players/{0}/msgs/sendComment: a comment to another player, in reply to one of the sender's
	/// messages (repliedMsgId), or -1.
	/// </summary>
	public class SendCommentParam
	{
		public long recipientId;
		public string text;
		public long repliedMsgId;
	}
}
