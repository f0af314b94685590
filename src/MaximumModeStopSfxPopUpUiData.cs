/*
 * Selects the maximum-mode stop pop-up with its "maximum_mode_end" effect.
 */
using UnityEngine;

public class MaximumModeStopSfxPopUpUiData : SfxPopUpUiData
{
    public MaximumModeStopSfxPopUpUiData()
        : base(UiId.PopUpUi_MaximumModeStopSfxPopUp, "maximum_mode_end")
    { 
    }
}
