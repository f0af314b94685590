/*
 * Holds the back and fore eye lamp widgets that AcdBattleUiCtrl hands to GimmickFacility.
 */
using UnityEngine;

public class SlotMachTopUiCtrl : UiCtrl {

	public UIWidget _EyeLampLBack;
	public UIWidget _EyeLampLFore;
	public UIWidget _EyeLampRBack;
    public UIWidget _EyeLampRFore;
}
