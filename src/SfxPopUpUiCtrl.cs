/// <summary>
/// Plays the effect that its data names and closes when it has played, then calls the data's callback.
/// </summary>
public class SfxPopUpUiCtrl : PopUpUiCtrl
{
	protected SfxPopUpUiData _sfxPopUpUiData;

	void Awake()
	{
		AwakeUi(UiId.PopUpUi_SfxPopUp);
	}

	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);

		_sfxPopUpUiData = uiData as SfxPopUpUiData;
		_sfxContainer = SfxManager.instance.LoadSfxBySfxId(_sfxPopUpUiData._sfxId, SfxDestroyCb);
	}

	protected virtual void SfxDestroyCb(SfxContainer cont, SfxEventType eventType, string slotName)
	{
		_sfxContainer = null;
		Deactivate();
		if (_sfxPopUpUiData._endCb != null)
		{
			_sfxPopUpUiData._endCb();
		}
	}
}
