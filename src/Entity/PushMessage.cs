namespace Entity
{
	/// <summary>
	/// A push message as the phone hands it on: its type and text.
	/// </summary>
	public class PushMessage
	{
		public int type;
		public string msg;
	}
}
