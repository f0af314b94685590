/*
 * Popup data telling the match slot info popup which slot machine type to describe.
 */
using UnityEngine;

public class MissionMatchSlotInfoPopUpUiData : PopUpUiData
{
	public SlotMachType _slotMachType;

	public MissionMatchSlotInfoPopUpUiData( UiId uiId, SlotMachType slotMachType )
		: base( uiId, false )
	{
		_slotMachType = slotMachType;
	}
}
