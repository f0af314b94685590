/*
 * Button component holding a link to a mission fail UI controller.
 */
using UnityEngine;

public class MissionFailUi_ResurrectionBtCtrl : MonoBehaviour
{
	public MissionFailUiCtrl _missionFailUiCtrl;
	
	void OnClick()
	{
	}
}
