using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The reply of /msgs/sendComment: 0 sent, else why not; the conspiracy points that the comment
	/// earned, and the sender's messages that it removed (the one replied to).
	/// </summary>
	public class SendCommentResult
	{
		public int error;
		public int acquiredConspiracyPnt;
		public List<long> deletedMsgIds;
	}
}
