/*
 * Forwards a click on the confirm button to the StrikeConfirmUiCtrl on _confirmUi.
 */
using UnityEngine;

using Entity;

public class StrikeConfirmUiConfirmBtCtrl : UiCtrl {
  public GameObject _confirmUi;

  private void OnClick() {
    _confirmUi.GetComponent<StrikeConfirmUiCtrl>().HandleClickConfirmBt();			
  }
} //class StrikeConfirmUiConfirmBtCtrl
