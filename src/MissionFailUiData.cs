/*
 * Popup data handing the mission fail UI its mission UI controller and the mission level.
 */
using UnityEngine;

public class MissionFailUiData : PopUpUiData
{
	public MissionUiCtrl _missionUiCtrl; // 미션 UI 제어.
    public int _missionLv; // 미션 레벨.

	public MissionFailUiData( UiId uiId, MissionUiCtrl missionUiCtrl, int missionLv )
		: base( uiId, false )
	{
		_missionUiCtrl = missionUiCtrl;
        _missionLv = missionLv;
	}
}
