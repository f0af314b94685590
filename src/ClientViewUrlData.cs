/// <summary>
/// The links that the version check hands out (ClientViewConst.UpdateUrlData).
/// </summary>
public class ClientViewUrlData
{
	public string _androidDownloadUrl;
	public string _tstoreDownloadUrl;
	public string _iosDownloadUrl;
	public string _cafeUrl;
	public string _snsUrl;
	public string _fbInviteBanner;
	public string _lostAccountUrl;
	public string _userReviewUrl;
	public string _lineButtonUrl;
	public string _buyMyCardUrl;        // the MyCard payment page (MyCard market only)
	public string _gvSupportUrl;        // the publisher's support and terms pages (Korean only; the version check hands none out here)
	public string _gvTermsUrl;
}
