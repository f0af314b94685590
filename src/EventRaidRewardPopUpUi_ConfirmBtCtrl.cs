/*
 * Plain MonoBehaviour on the confirm button that forwards its click message to the raid reward
 * pop-up, which then closes. The pop-up reference is set in the Inspector.
 */
using UnityEngine;

public class EventRaidRewardPopUpUi_ConfirmBtCtrl : MonoBehaviour
{
	// Inspector Connect
	public EventRaidRewardPopUpUiCtrl _raidRewardPopUpUiCtrl;

	//==================================================================================================================
	// Event Handlers
	//==================================================================================================================

	private void OnClick()
	{
		this._raidRewardPopUpUiCtrl.HandleClickConfirmBtEvent();
	}
}
