using System.Collections.Generic;

/// <summary>
/// The view's shared data: settings, the player's setup, the server's links, the constants from
/// Resources, the colours and the sound player.
/// </summary>
public static class ClientViewConst
{
	public static ClientViewSetting _setting = new ClientViewSetting();
	public static ClientViewUrlData _urlData = new ClientViewUrlData();
	public static SoundMgrCtrl _soundMgrCtrl = new SoundMgrCtrl();

	public static ClientViewConstData _data;
	public static List<AttendRewardIconData> _attendRewardIconDataList;
	public static ClientViewColorSettingCtrl _colorSetting;

	private static SetupData _loadedSetupData = null;

	// Made on first use, from the device's language and the saved volume.
	public static SetupData _setupData
	{
		get {
			if(_loadedSetupData == null) {
				_loadedSetupData = new SetupData();
			}
			return _loadedSetupData;
		}
	}

	public static void UpdateUrlData(Entity.CheckVersionResult result)
	{
		_urlData._androidDownloadUrl = result.androidDownloadUrl;
		_urlData._tstoreDownloadUrl = result.tstoreDownloadUrl;
		_urlData._iosDownloadUrl = result.iosDownloadUrl;
		_urlData._cafeUrl = result.cafeUrl;
		_urlData._snsUrl = result.snsUrl;
		_urlData._fbInviteBanner = result.fbInviteBanner;
		_urlData._lostAccountUrl = result.lostAccountUrl;
		_urlData._userReviewUrl = result.userReviewUrl;
		_urlData._lineButtonUrl = result.lineButtonUrl;
	}
}
