namespace Entity
{
	/// <summary>
	/// The status of a live event, with the server's time values that the client syncs to.
	/// </summary>
	public class LiveEventStatus
	{
		public TimeSyncValues timeSyncValues;
	}
}
