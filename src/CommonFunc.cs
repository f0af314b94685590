using System;

/// <summary>
/// Helpers shared by the client logic and the view.
/// </summary>
public static class CommonFunc
{
	private static readonly DateTime UNIX_EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	/// <summary>
	/// A server timestamp (milliseconds since 1970-01-01 UTC) as a UTC DateTime.
	/// </summary>
	public static DateTime ConvertServerTimeStampToDateTime(long serverTimeStamp)
	{
		return UNIX_EPOCH.AddMilliseconds(serverTimeStamp);
	}
}
