using UnityEngine;

/// <summary>
/// A message with three buttons (ThreeBtMsgPopUpUiData). A button runs its callback, closes the
/// popup, and the data's callback runs after.
/// </summary>
public class ThreeBtMsgPopUpUiCtrl : PopUpUiCtrl
{
	public UILabel _msgLb = null;
	public MsgBtCtrl _btCtrl = null;

	private ThreeBtMsgPopUpUiData _uiData = null;

	void Awake()
	{
		AwakeUi(UiId.PopUpUi_ThreeBtMsg);
	}

	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);

		_uiData = uiData as ThreeBtMsgPopUpUiData;
		_msgLb.text = _uiData._msg;
		_btCtrl.UpdateAndActivate(_uiData._btDataList, HandleCloseBtEvent);
	}

	public override void Deactivate()
	{
		CallbackType cb = _uiData != null ? _uiData._cb : null;
		_uiData = null;
		base.Deactivate();
		if (cb != null)
		{
			cb();
		}
	}

	protected override void OnClickPopUpUi()
	{
		// Only the buttons close it
	}

	protected override void HandleEscapeKeyEvent()
	{
		base.HandleEscapeKeyEvent();
		HandleCloseBtEvent();
	}
}
