/// <summary>
/// The debug switches, read from Resources/NonBundle/RbDebugSetting.json (RbDebug._setting).
/// Most only act when _isDebug is on.
/// </summary>
public class RbDebugSetting
{
	public bool _isDebug = false;
	public bool _enableLogFile = false;     // the engine's log goes to RbDebug's log file
	public bool _verifyDb = false;          // Db.Verify at start (debug)
	public bool _enableSound = true;        // off mutes the game (debug)
	public bool _ShowLogo = true;           // off skips the logo and rating notice waits (debug)
	public bool _SkipBossIntro = false;     // a boss battle starts without its intro (debug)
	public TacticsMachSlotPattern _tmSlotPattern = TacticsMachSlotPattern.InvalidPattern; // the dev-mode picker's forced pattern
	public bool _isSceneLoadCameraOff = false; // the camera is off during a screen move instead of the spinner
	public bool _controlDayOfWeek = false;  // _dayOfWeek stands for the server's day of week
	public System.DayOfWeek _dayOfWeek = System.DayOfWeek.Sunday;
	public bool _IsRalraTiaLiveLogined = false; // the publisher's account counts as logged in (debug)
	public string _ralraTiaLiveId = "";     // the publisher's account id while it counts as logged in (debug)
	public bool _IsDevMode = false;         // the login screen offers the developers' id login instead of the players' logins
	public string _Uuid = "";               // the guest login's device id, when set (debug)
	public string _NormalLoginId = "";      // the live-account login's id, filled in (debug)
	public string _NormalLoginPw = "";      // the live-account login's password, filled in (debug)
}
