/// <summary>
/// How an account signs in, as it is saved (SaveMgr.LoadAccountType, -1 none) and sent with a login.
/// </summary>
public enum LoginType
{
	GUEST = 0,          // the device's id
	RALRATIA_LIVE = 1,  // the publisher's account
	DEV = 2,            // a developer's id
	FACEBOOK = 3,
	LIVE_ACCOUNT = 4,   // an id with a password
}
