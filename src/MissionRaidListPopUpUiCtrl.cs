/*
 * Shows a pop-up that lists raid rooms. Opening it sends a raid data request, and the response
 * callback fills one row per room. Rows come from a prefab loader and are reused through a list
 * kept on the component.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class MissionRaidListPopUpUiCtrl : PopUpUiCtrl {

	public PrefabLoader _raidContentsUiPl;
	private List<GameObject> _raidContentsUiList = new List<GameObject>();
	
	void Awake() {
		AwakeUi(UiId.PopUpUi_MissionRaidListPopUpUi);
	}
	
	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb) {
		base.ActivateAndUpdateUi(uiData, deactivateCb);

		// The list is built only when the response arrives, so the pop-up is active but empty
		// until then.
		ClCvEventMgr.SendReqRaidDataEvent(null, (EventArgs resEventArgs) => {
			ClCvEventMgr.ResRaidDataEventArgs resRaidDataEventArgs =
				resEventArgs as ClCvEventMgr.ResRaidDataEventArgs;
			
			UpdateUi(resRaidDataEventArgs._raidRoomSimpleCvDataList);
		});
	}

	public void UpdateUi(List<RaidRoomSimpleCvData> raidRoomSimpleCvDataList) {
		// Asks the loader for as many row objects as there are rooms, written into the kept list.
		_raidContentsUiPl.GetGoList(raidRoomSimpleCvDataList.Count, _raidContentsUiList);
		
		for (int i = 0; i < _raidContentsUiList.Count; ++i) {
			RaidContentsUiCtrl raidContentsUiCtrl = _raidContentsUiList[i].GetComponent<RaidContentsUiCtrl>();

			raidContentsUiCtrl.Init(new RaidContentUiInitData(this));

			// Rows past the end of the data are hidden rather than left with old content, for
			// example the fourth row when three rooms arrive.
			if (raidRoomSimpleCvDataList != null && i < raidRoomSimpleCvDataList.Count) {
				RaidRoomSimpleCvData raidRoomSimpleCvData = raidRoomSimpleCvDataList[i];
				raidContentsUiCtrl.ActivateAndUpdateUi(raidRoomSimpleCvData);
			}
			else {
				raidContentsUiCtrl.Deactivate();
			}
		}
	}
	
	public override void Deactivate() {
		base.Deactivate();
	}

	public void HandleClickBackBt() {
		Deactivate();
	}

}
