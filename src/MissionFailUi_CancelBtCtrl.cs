/*
 * Forwards a click to the linked mission fail UI's cancel handler.
 */
using UnityEngine;

public class MissionFailUi_CancelBtCtrl : MonoBehaviour
{
	public MissionFailUiCtrl _missionFailUiCtrl;

	void OnClick()
	{
		_missionFailUiCtrl.HandleClickCancelBtEvent();
	}
}
