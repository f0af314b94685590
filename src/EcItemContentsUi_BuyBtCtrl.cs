/*
 * Forwards this button's click to the row that assigned itself in ActivateAndUpdateUi.
 */
using UnityEngine;

public class EcItemContentsUi_BuyBtCtrl : UiCtrl {
#region Public변수
	public EcItemContentsUiCtrl _ecItemContentsUiCtrl;
#endregion
	
	void OnClick() {
		_ecItemContentsUiCtrl.HandleClickBuyBt();
	}
}
