/*
 * Forwards this button's click to the comment pop-up's cancel handler, which closes it.
 */
using UnityEngine;

public class CommentInputUi_CancelBtCtrl : UiCtrl
{
	// Inspector Connect
	public CommentInputUiCtrl _uiCtrl;
	
	// Functions
	public void OnClick()
	{
		this._uiCtrl.HandleClickCancelBtEvent();
	}	
}
