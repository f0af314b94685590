/*
 * Carries the mission id, whether the mission was cleared, and a callback for the mission clear
 * pop-up.
 */
using UnityEngine;

public class ActivateMissionClearUiData : PopUpUiData
{
    public int _missionId;
    public bool _isMissionClear;
    public CallbackType _cb;
    public ActivateMissionClearUiData(UiId uiId, int missionId, bool isMissionClear, CallbackType cb) : base(uiId)
    {
        _missionId = missionId;
        _isMissionClear = isMissionClear;
        _cb = cb;
    }
}
