/// <summary>
/// Init data of one button of the buttons pop-up: the pop-up, and the button's caption.
/// </summary>
public class ButtonContentsUiInitData : IUiInitData
{
	public ButtonsPopUpUiCtrl _ownerUiCtrl { get; private set; }
	public ButtonContentsUiData _uiData { get; private set; }

	public ButtonContentsUiInitData(ButtonsPopUpUiCtrl ownerUiCtrl, ButtonContentsUiData uiData)
	{
		_ownerUiCtrl = ownerUiCtrl;
		_uiData = uiData;
	}
}
