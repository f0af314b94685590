namespace Entity
{
	/// <summary>
	/// Whether the event web notice is to be shown to the player now, and its page.
	/// </summary>
	public class WebNoticeResult
	{
		public bool canView;
		public string url;
	}
}
