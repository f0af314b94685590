using UnityEngine;

/// <summary>
/// What the game keeps on the device, in PlayerPrefs.
/// </summary>
public static class SaveMgr
{
	private const string NATION_TYPE_KEY = "NationType";
	private const string APP_FIRST_START_KEY = "AppFirstStart";
	private const string SE_VOLUME_KEY = "SeVolume";
	private const string ACCOUNT_TYPE_KEY = "AccountType";
	private const string ACCOUNT_ID_KEY = "AccountId";
	private const string PASSWORD_KEY = "Password";
	private const string AUTO_MODE_KEY = "AutoMode";

	// The world server (0) until the player picks another.
	public static int LoadNationType() {
		return PlayerPrefs.GetInt(NATION_TYPE_KEY, 0);
	}

	public static void SaveNationType(int nationType) {
		PlayerPrefs.SetInt(NATION_TYPE_KEY, nationType);
	}

	public static bool IsSavedAppFirstStart() {
		return PlayerPrefs.GetInt(APP_FIRST_START_KEY, 0) != 0;
	}

	public static void SaveAppFirstStartValue(int value) {
		PlayerPrefs.SetInt(APP_FIRST_START_KEY, value);
	}

	// Effect volume from 0 to 5; full volume until the player sets it.
	public static int LoadSeVolume() {
		return PlayerPrefs.GetInt(SE_VOLUME_KEY, 5);
	}

	// -1 when no account is saved.
	public static int LoadAccountType() {
		return PlayerPrefs.GetInt(ACCOUNT_TYPE_KEY, -1);
	}

	public static string LoadAccountId() {
		return PlayerPrefs.GetString(ACCOUNT_ID_KEY, string.Empty);
	}

	public static string LoadPassword() {
		return PlayerPrefs.GetString(PASSWORD_KEY, string.Empty);
	}

	public static void SaveAccountType(int accountType) {
		PlayerPrefs.SetInt(ACCOUNT_TYPE_KEY, accountType);
	}

	public static void SaveAccountId(string accountId) {
		PlayerPrefs.SetString(ACCOUNT_ID_KEY, accountId);
	}

	// The live account's password as it is sent, hashed (MD5, hex).
	public static void SavePassword(string passwordHash) {
		PlayerPrefs.SetString(PASSWORD_KEY, passwordHash);
	}

	public static bool IsExistAccountId() {
		return !string.IsNullOrEmpty(LoadAccountId());
	}

	// How the player last left the slot machine: spun by hand until set otherwise.
	public static SlotMachControlType LoadAutoMode() {
		return (SlotMachControlType)PlayerPrefs.GetInt(AUTO_MODE_KEY, (int)SlotMachControlType.Manual);
	}

	/// <summary>
	/// Forgets the saved account, so the next start goes to the login screen.
	/// </summary>
	public static void AccountClear() {
		PlayerPrefs.DeleteKey(ACCOUNT_TYPE_KEY);
		PlayerPrefs.DeleteKey(ACCOUNT_ID_KEY);
		PlayerPrefs.DeleteKey(PASSWORD_KEY);
	}

	/// <summary>
	/// Forgets what was kept for the account played on this device before another is saved; the
	/// device's own settings (server, volume, first start, auto mode) stay. The account is all
	/// that is kept for it so far.
	/// </summary>
	public static void Clear() {
		AccountClear();
	}
}
