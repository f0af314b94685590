/*
 * Carries the costume data displayed by the costume reward pop-up for a pop-up id.
 */
using UnityEngine;

public class CostumeRewardUiData : PopUpUiData
{
    public CostumeDataCv _costumeDataCv;

    public CostumeRewardUiData(UiId uiId, CostumeDataCv costumeDataCv)
        : base(uiId)
    {
        _costumeDataCv = costumeDataCv;
    }
}
