/*
 * On click, asks the linked card slot UI to handle its change button.
 */
using UnityEngine;

public class EquipKaizinCardUiChangeBtCtrl : UiCtrl
{
	public GameObject _equipKaizinCardUi;
	
	void OnClick()
	{
		_equipKaizinCardUi.GetComponent<EquipKaizinCardUiCtrl>().HandleClickChangeBt();
	}
}
