/*
 * Forwards a click to the linked mission fail UI's energy recovery handler.
 */
using UnityEngine;

public class MissionFailUi_RecoverFromEnergyBtCtrl : MonoBehaviour
{
	public MissionFailUiCtrl _missionFailUiCtrl;
	
	void OnClick()
	{
		_missionFailUiCtrl.HandleClickRecoverFromEnergyBtEvent();
	}
}
