namespace Entity
{
	/// <summary>
	/// The reply of /msgs/sendBefriendMsg: 0 sent, else why not.
	/// </summary>
	public class SendBefriendMsgResult
	{
		public int error;
	}
}
