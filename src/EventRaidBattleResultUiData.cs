/*
 * Wraps the raid battle result for the result pop-up, which is always opened under
 * PopUpUi_EventRaidBattleResultUi.
 */
using UnityEngine;

public class EventRaidBattleResultUiData : PopUpUiData
{
	// Constructors
	public EventRaidBattleResultUiData(EventRaidBattleResultData raidBattleResultData) : base(UiId.PopUpUi_EventRaidBattleResultUi, false)
	{
		this._raidBattleResultData = raidBattleResultData;
	}
	
	// Properties
	public EventRaidBattleResultData _raidBattleResultData;
}
