using UnityEngine;

/// <summary>
/// Holds the data for the mode select pop-up. Auto closing is always off.
/// </summary>
public class MissionModeSelectPopUpUiData : PopUpUiData 
{
	public MissionListItemUiCtrl _missionListItemUiCtrl; // 미션 리스트 아이템 UI 제어.
    public int _missionId; // 미션 Id.
    /// <summary>
    /// The highest cleared mode index. Mode i is open when i is at most this value plus one.
    /// </summary>
    public int _clearedMissionLv; // 클리어된 미션 레벨.

	public MissionModeSelectPopUpUiData( UiId uiId, MissionListItemUiCtrl missionListItemUiCtrl, int missionId, int clearedMissionLv )
		: base( uiId, false )
	{
		_missionListItemUiCtrl = missionListItemUiCtrl;
        _missionId = missionId;
        _clearedMissionLv = clearedMissionLv;
	}
}
