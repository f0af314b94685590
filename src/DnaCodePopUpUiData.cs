/*
 * Carries a DNA code database id for the pop-up. It can also ask the base pop-up to close after a
 * delay.
 */
using UnityEngine;

public class DnaCodePopUpUiData : PopUpUiData
{
    
    public DnaCodePopUpUiData(UiId uiId, int dnaCodeDbId, bool isCloseAfterDelayTime)
        : base(uiId, isCloseAfterDelayTime)
    {
        _dnaCodeDbId = dnaCodeDbId;
    }
    public int _dnaCodeDbId { get; private set; }

}
