using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The reply of /players/{0}/msgs/list: the comments that other players left to the player,
	/// the newest first; whether a comment sent today still earns conspiracy points, and when (a
	/// server timestamp) the day of the points turns.
	/// </summary>
	public class MsgListResult
	{
		public List<CommentMsg> comments;
		public bool commentPointToday;
		public long commentPointResetTime;
	}
}
