/*
 * Input for the buttons pop-up: the message, the button contents and a callback that takes the
 * pressed button's index. The list is copied, so later changes to the caller's list are not seen.
 */
using System.Collections.Generic;

public class ButtonsPopUpUiData : PopUpUiData
{
	// Constructors
	public ButtonsPopUpUiData(string msg, List<ButtonContentsUiData> uiDataList, CallbackTypeArg1 cb = null) : base(UiId.PopUpUi_ButtonsPopUpUi, false)
	{
		this._msg = msg;
		this._uiDataList = new List<ButtonContentsUiData>(uiDataList);
		this._cb = cb;
	}
	
	// Properties
	public string _msg;
	public List<ButtonContentsUiData> _uiDataList { get ; private set ; }
	public CallbackTypeArg1 _cb;			// return : ButtonIdx (int)
}
