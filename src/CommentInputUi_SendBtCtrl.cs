/*
 * Forwards this button's click to the comment pop-up's send handler.
 */
using UnityEngine;

public class CommentInputUi_SendBtCtrl : UiCtrl
{
	// Inspector Connect
	public CommentInputUiCtrl _uiCtrl;
	
	public void OnClick()
	{
		this._uiCtrl.HandleClickSendBtEvent();
	}
}
