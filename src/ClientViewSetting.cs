/// <summary>
/// The view's settings (ClientViewConst._setting): display times, the ticker's pace, the time
/// scale of auto play, and the root UI.
/// </summary>
public class ClientViewSetting
{
	public float _LogoPlayTime = 2.0f;                 // seconds the logo shows
	public float _GameContentInfoDisplayTime = 3.0f;   // seconds the rating notice shows on the title
	public float _displayTimeForMsgPopUpUi = 2.0f;     // seconds a CloseByTime message stays
	public float _tickerSpeed = 1.0f;                  // ticker labels' pace, times their own speed
	public float _tickerLabelInterval = 100.0f;        // space between two ticker labels
	public float _AutoControlTimeScale = 2.0f;         // time scale while auto play speeds up
	public float _DisplayConnectingUiTime = 0.3f;      // seconds the connecting popup covers a list's rebuild
	public AcquiredCardDisplayUiType _acquiredCardDispUiType = AcquiredCardDisplayUiType.CardRewardUiType; // how a won card shows
	public CmNewUiSetting _cmNewUiSetting = new CmNewUiSetting();
	public float _moneyWindingTimeOut = 3.0f;          // seconds a result's money counter rolls
	public float _coinWindingTimeOut = 3.0f;           // seconds a result's coin counter rolls
	public float _expWindingTimeOut = 3.0f;            // seconds a result's exp counter rolls
	public string _empireBankDetail = string.Empty;    // the market's product details, fetched once a launch

	/// <summary>
	/// The billing server that the store's receipts go to: the game server itself.
	/// </summary>
	public string _billingServerUrl
	{
		get { return ClientConstDataMgr.Instance._gameServerUrl; }
	}

	/// <summary>
	/// The root UI, as it registers itself on waking (RootUiCtrl.Awake).
	/// </summary>
	public RootUiCtrl _rootUiCtrl
	{
		get { return ClCvCommonInterface._rootUiCtrl; }
	}
}
