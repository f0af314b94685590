/*
 * Forwards a click on this button to its pop-up's close handler.
 */
using UnityEngine;

public class CloseBtCtrl : UiCtrl
{
    public PopUpUiCtrl _popUpUiCtrl;

    void OnClick()
    {
        _popUpUiCtrl.HandleCloseBtEvent();
    }
}
