namespace Entity
{
	/// <summary>
	/// The account creation result: the error code (the client's ClientErrorCode: 0 none, 1 already exists, 2 invalid id, 5 server not in use)
	/// and the player that the account plays.
	/// </summary>
	public class CreateAccountResult
	{
		public int errorCode;
		public long playerId;
	}
}
