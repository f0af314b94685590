using UnityEngine;

/// <summary>
/// The auto play's start and stop buttons of a battle screen; the screen's buttons call it.
/// </summary>
public class AutoControlUiCtrl : UiCtrl
{
	public GameObject _startAutoControlBt;
	public GameObject _stopAutoControlBt;

	private bool _isSlotMachActivated = false;

	public void HandleActivateSceneUi(bool isAutoControl)
	{
		Activate();
		NGUITools.SetActive(_startAutoControlBt, !isAutoControl);
		NGUITools.SetActive(_stopAutoControlBt, isAutoControl);
	}

	// Asked only while the machine takes a pull
	public void StartAutoControl()
	{
		if (_isSlotMachActivated)
		{
			ClCvEventMgr.SendReqActivateAutoControlEvent(new ClCvEventMgr.ReqActivateAutoControlEventArgs(true));
			HandleActivateSceneUi(true);
		}
	}

	public void StopAutoControl()
	{
		HandleActivateSceneUi(false);
	}

	public void HandleSlotMachActivate(bool isActivated)
	{
		_isSlotMachActivated = isActivated;
	}
}
