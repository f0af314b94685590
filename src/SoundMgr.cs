/// <summary>
/// The sound and push switches' values in the setup (SetupData).
/// </summary>
public class SoundMgr
{
	public enum ON_OFF
	{
		INIT = -1,	// never set: taken as on at the first use
		OFF = 0,
		ON = 1,
	}
}
