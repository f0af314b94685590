/*
 * Carries the combo count for the maximum-mode continuation pop-up, which always uses the
 * "MaximumModeComboStart" effect.
 */
using UnityEngine;

public class MaximumModeContinueSfxPopUpUiData : SfxPopUpUiData
{
    public MaximumModeContinueSfxPopUpUiData(int comboCount)
        : base(UiId.PopUpUi_MaximumModeContinueSfxPopUp, "MaximumModeComboStart")
    {
        _comboCount = comboCount;
    }

    public int _comboCount { get; private set; }
}
