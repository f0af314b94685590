/// <summary>
/// Data of an effect pop-up: the effect to play, and what to do once it has played.
/// </summary>
public class SfxPopUpUiData : PopUpUiData
{
	public string _sfxId;
	public CallbackType _endCb;

	public SfxPopUpUiData(string sfxId, CallbackType endCb) : base(UiId.PopUpUi_SfxPopUp)
	{
		_sfxId = sfxId;
		_endCb = endCb;
	}

	public SfxPopUpUiData(UiId uiId, string sfxId) : base(uiId)
	{
		_sfxId = sfxId;
	}
}
