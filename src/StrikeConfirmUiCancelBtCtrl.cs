/*
 * Forwards a click on the cancel button to the StrikeConfirmUiCtrl on _confirmUi.
 */
using UnityEngine;

using Entity;

public class StrikeConfirmUiCancelBtCtrl : UiCtrl {
  public GameObject _confirmUi;

  private void OnClick() {
    _confirmUi.GetComponent<StrikeConfirmUiCtrl>().HandleClickCancelBt();			
  }
} //class StrikeConfirmUiCancelBtCtrl
