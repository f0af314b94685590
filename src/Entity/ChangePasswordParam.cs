namespace Entity
{
	/// <summary>
	/// The request to set a new password on a live account: its id, its player's name and the device it was played on, and the new password (plain).
	/// </summary>
	public class ChangePasswordParam
	{
		public string accountId;
		public string nickname;
		public string uuid;
		public string passwd;
	}
}
