/// <summary>
/// The view's constants, read from Resources/Data/ClientViewConstData.json (ClientView.Init).
/// </summary>
public class ClientViewConstData
{
	public float LongTouchSec;                 // seconds a press takes to count as a long press
	public string PrivacyPolicyUrl;
	public string ChinaSupportWebUrl;         // the support page that a person answers (live-account help)

	// The lost-account page's query, after the server's lostAccountUrl: {0} device id, {1} MAC,
	// {2} phone number (each Base64, escaped), {3} language, {4} server, {5} the market's CPI app key
	public string AccountContactData;
	public string CpiAppkeyGoogle;
	public string CpiAppkeyApple;
	public string CpiAppkeyTstore;

	// The news banners that the host shows on the title, by market
	public int RalratiaBannerUpdateTstore;
	public int RalratiaBannerUpdateGoogle;
	public int RalratiaBannerPartTstore;
	public int RalratiaBannerPartGoogle;

	// The news banners that the host shows on the home screen (once a run), by market
	public int RalratiaBannerFullNormalTstore;
	public int RalratiaBannerNormalGoogle;

	public int MaxCommentLetterCount;          // the longest comment a player may write
	public string GvSupportData;               // the support page's query: {0} device id, {1} the market's CPI app key
}
