namespace Entity
{
	/// <summary>
	/// The version check reply: the API version, the game server, the bundle to load, the update and maintenance state
	/// (times are server timestamps), and the addresses of the outside pages.
	/// </summary>
	public class CheckVersionResult
	{
		public string apiVersion;
		public int devGroup;
		public string gameServerUrl;
		public bool inviteOff;
		public bool isForceUpdate;
		public int bundleRev;
		public string bundleUrl;
		public bool isServerDown;
		public long serverDownBeginTime;
		public long serverDownEndTime;
		public string serverDownUrl;
		public string androidDownloadUrl;
		public string tstoreDownloadUrl;
		public string iosDownloadUrl;
		public string cafeUrl;
		public string snsUrl;
		public string fbInviteBanner;
		public string lostAccountUrl;
		public string userReviewUrl;    // the game's page in the store, for a review
		public string lineButtonUrl;    // LINE's share link, to which the message is added
	}
}
