/*
 * Wraps raid reward data for the reward pop-up; the UI id is chosen by the caller.
 */
using UnityEngine;

public class EventRaidRewardPopUpUiData : PopUpUiData
{
	// Constructors
	public EventRaidRewardPopUpUiData(UiId uiId, RaidRewardCvData raidRewardCvData) : base(uiId, false)
	{
		this._raidRewardCvData = raidRewardCvData;
	}

	// Properties
	public RaidRewardCvData _raidRewardCvData;
}
