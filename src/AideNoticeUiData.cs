/// <summary>
/// What the aide tells on the home screen. Home sets only the second, the day's first connection
/// (the login notice), and clears all four on each visit; the other three are set nowhere in the
/// game's code, so the aide has nothing to tell for them.
/// </summary>
public class AideNoticeUiData
{
	public bool _isFirstNotice;
	public bool _isDayConnect;
	public bool _isThirdNotice;
	public bool _isFourthNotice;

	public AideNoticeUiData(bool isFirstNotice, bool isDayConnect, bool isThirdNotice, bool isFourthNotice)
	{
		_isFirstNotice = isFirstNotice;
		_isDayConnect = isDayConnect;
		_isThirdNotice = isThirdNotice;
		_isFourthNotice = isFourthNotice;
	}
}
