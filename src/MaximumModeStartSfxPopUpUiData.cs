/*
 * Selects the maximum-mode start pop-up with its "start_maximum_mode" effect.
 */
using UnityEngine;

public class MaximumModeStartSfxPopUpUiData : SfxPopUpUiData
{
    public MaximumModeStartSfxPopUpUiData()
        : base(UiId.PopUpUi_MaximumModeStartSfxPopUp, "start_maximum_mode")
    { 
    }
}
