/*
 * Forwards a confirm button click to its DNA code pop-up, closing it.
 */
using UnityEngine;

public class DnaCodePopUpUi_ConfirmBtCtrl : UiCtrl {
    public DnaCodePopUpUiCtrl _dnaCodePopUpUiCtrl;

    void OnClick()
    {
        _dnaCodePopUpUiCtrl.HandleClickConfirmBtEvent();
    }
}
