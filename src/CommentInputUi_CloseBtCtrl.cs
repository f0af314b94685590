/*
 * The close button shares the cancel handler, so it also just closes the pop-up.
 */
using UnityEngine;

public class CommentInputUi_CloseBtCtrl: UiCtrl
{
	// Inspector Connect
	public CommentInputUiCtrl _uiCtrl;
	
	// Functions
	public void OnClick()
	{
		this._uiCtrl.HandleClickCancelBtEvent();
	}	
}
