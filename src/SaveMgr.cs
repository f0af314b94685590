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
	private const string DEVICE_TOKEN_KEY = "DeviceToken";
	private const string AUTO_MODE_KEY = "AutoMode";
	private const string LAST_VIEWED_TIME_DAILY_REWARD_UI_KEY = "LastViewedTimeDailyRewardUi";
	private const string MISSION_SAVE_KEY = "MissionSave";
	private const string BATTLE_SAVE_KEY = "BattleSave";
	private const string DEFEAT_ACD_BATTLE_KEY = "DefeatAcdBattle";
	private const string OPEN_BATTLE_NEWBIE_HELPER_KEY = "OpenBattleNewbieHelper";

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

	// The iOS device's push token (RalratiaiOSListener).
	public static void SaveDeviceToken(string deviceToken) {
		PlayerPrefs.SetString(DEVICE_TOKEN_KEY, deviceToken);
	}

	public static bool IsExistAccountId() {
		return !string.IsNullOrEmpty(LoadAccountId());
	}

	// How the player last left the slot machine: spun by hand until set otherwise.
	// When the daily stamp (the attendance) was last shown, in server time; MinValue never.
	public static System.DateTime LoadLastViewedTimeDailyRewardUi() {
		long ticks;
		if(long.TryParse(PlayerPrefs.GetString(LAST_VIEWED_TIME_DAILY_REWARD_UI_KEY, ""), out ticks)) {
			return new System.DateTime(ticks);
		}
		return System.DateTime.MinValue;
	}

	public static void SaveLastViewedTimeDailyRewardUi(System.DateTime viewedTime) {
		PlayerPrefs.SetString(LAST_VIEWED_TIME_DAILY_REWARD_UI_KEY, viewedTime.Ticks.ToString());
	}

	public static void SaveAutoMode(SlotMachControlType controlType) {
		PlayerPrefs.SetInt(AUTO_MODE_KEY, (int)controlType);
	}

	public static SlotMachControlType LoadAutoMode() {
		return (SlotMachControlType)PlayerPrefs.GetInt(AUTO_MODE_KEY, (int)SlotMachControlType.Manual);
	}

	// The running mission, kept to be taken up again (InGameScene.SaveMission).
	public static void SaveMissionSaveData(InGameSaveData inGameSaveData) {
		PlayerPrefs.SetString(MISSION_SAVE_KEY, JsonFx.Json.JsonWriter.Serialize(inGameSaveData));
	}

	// null when no mission is kept.
	public static InGameSaveData LoadMissionSaveData() {
		string json = PlayerPrefs.GetString(MISSION_SAVE_KEY, string.Empty);
		return string.IsNullOrEmpty(json) ? null : JsonFx.Json.JsonReader.Deserialize<InGameSaveData>(json);
	}

	public static void ClearMissionSaveData() {
		PlayerPrefs.DeleteKey(MISSION_SAVE_KEY);
	}

	// The running battle's guts and row (AcdBattleScene), to take it up again after a restart.
	public static void SaveBattle(BattleSaveData battleSaveData) {
		PlayerPrefs.SetString(BATTLE_SAVE_KEY, JsonFx.Json.JsonWriter.Serialize(battleSaveData));
	}

	// The running battle mission's battle, its rounds and its reward (BattleMissionScene), in the battle's place.
	public static void SaveBattleMission(BattleMissionSaveData battleMissionSaveData) {
		PlayerPrefs.SetString(BATTLE_SAVE_KEY, JsonFx.Json.JsonWriter.Serialize(battleMissionSaveData));
	}

	// null when no battle is kept.
	public static BattleSaveData LoadBattleSaveData() {
		string json = PlayerPrefs.GetString(BATTLE_SAVE_KEY, string.Empty);
		return string.IsNullOrEmpty(json) ? null : JsonFx.Json.JsonReader.Deserialize<BattleSaveData>(json);
	}

	public static void ClearBattleSaveData() {
		PlayerPrefs.DeleteKey(BATTLE_SAVE_KEY);
	}

	public static void SaveToDisk() {
		PlayerPrefs.Save();
	}

	// A lost ACD battle, until the newbie help after the first battle has been shown.
	public static void SaveDefeatAcdBattle() {
		PlayerPrefs.SetInt(DEFEAT_ACD_BATTLE_KEY, 1);
	}

	public static bool IsSavedDefeatAcdBattle() {
		return PlayerPrefs.GetInt(DEFEAT_ACD_BATTLE_KEY, 0) != 0;
	}

	// The newbie help after the first lost battle has been shown (NewbieHelper).
	public static void SaveOpenBattleNewbieHelperKey() {
		PlayerPrefs.SetInt(OPEN_BATTLE_NEWBIE_HELPER_KEY, 1);
	}

	public static bool IsSavedOpenBattleNewbieHelperKey() {
		return PlayerPrefs.GetInt(OPEN_BATTLE_NEWBIE_HELPER_KEY, 0) != 0;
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
