using System.Collections.Generic;

/// <summary>
/// Small helpers that several screens share.
/// </summary>
public static class CommonMethod
{
	/// <summary>
	/// The name of the saved account's kind (SaveMgr.LoadAccountType), as the live-account help
	/// names it (HelpLiveAccountUiCtrl.cs:47-80): the world-server popups put it in their messages.
	/// </summary>
	public static string LoginTypeToString()
	{
		switch(SaveMgr.LoadAccountType())
		{
		case 0:
			return CapDbMgr.GetCap("login_guest");
		case 1:
			return CapDbMgr.GetCap("ralratia_account");
		case 2:
			return "IxnoRixAccount";
		case 3:
			return CapDbMgr.GetCap("facebook_account");
		case 4:
			return CapDbMgr.GetCap("kaizin_rumble_account");
		default:
			return string.Empty;
		}
	}

	// The flag sprite of a country code (CountryDb), empty for one not in the table.
	public static string GetCountrySpriteName(string countryCode)
	{
		List<CountryDbData> countryDbDataList = new List<CountryDbData>();
		CountryDbMgr.Instance.GetCountryDbDataList(ref countryDbDataList);
		CountryDbData countryDbData = countryDbDataList.Find(c => c.id == countryCode);
		return (countryDbData != null) ? countryDbData.spName : string.Empty;
	}
}
