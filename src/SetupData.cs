/// <summary>
/// The player's setup: the language (the device's, at first) and the effect volume from 0 to 5.
/// </summary>
public class SetupData
{
	public CommonDefine.LangType _country;
	public int SeVolume;
	public bool _sfxOn = true;	// the effects play; off, they are skipped
	public int Push = (int)SoundMgr.ON_OFF.INIT;	// push messages: INIT until the first one turns them on

	public SetupData()
	{
		_country = ClientCommonFunc.GetSystemLangType(UnityToAndroid.getLanguage());
		SeVolume = SaveMgr.LoadSeVolume();
	}
}
