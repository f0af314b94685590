namespace Entity
{
	/// <summary>
	/// The server's time values that a reply carries for the client to sync to: its time now (a server timestamp).
	/// </summary>
	public class TimeSyncValues
	{
		public long serverTime;
	}
}
