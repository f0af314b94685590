namespace Entity
{
	/// <summary>
	/// The server's time values that a reply carries for the client to sync to (no field is read by the callers yet).
	/// </summary>
	public class TimeSyncValues
	{
	}
}
