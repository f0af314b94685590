/*
 * Pop-up listing event raid rewards in three lists: Kaizin cards, parts cards and normal items.
 * UpdateUi passes each list from the reward data to its list control. The confirm and close
 * handlers both just close the pop-up.
 */
using System.Collections.Generic;
using UnityEngine;


public class EventRaidRewardPopUpUiCtrl : PopUpUiCtrl
{
	// Inspector Connect
	public AcquiredKaizinCardListCtrl _acquiredKaizinCardListCtrl;
	public AcquiredPartsCardListCtrl  _acquiredPartsCardListCtrl;
	public AcquiredNormalItemListCtrl _acquiredNormalItemListCtrl;
	
	// Variables
	private EventRaidRewardPopUpUiData _uiData;

	//==================================================================================================================
	// Unity Callbacks
	//==================================================================================================================

	private void Awake()
	{
		AwakeUi(UiId.PopUpUi_EventRaidRewardPopUpUi);
	}

	//==================================================================================================================
	// UI Control
	//==================================================================================================================

	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);
		this._uiData = uiData as EventRaidRewardPopUpUiData;

		UpdateUi(this._uiData);
	}

	public void UpdateUi(EventRaidRewardPopUpUiData uiData)
	{
		// With no reward data, nothing is updated. Each list control is also skipped when its own
		// list is null, so it is not refreshed in that activation.
		if (uiData._raidRewardCvData != null)
		{
			if (uiData._raidRewardCvData._kaizinCardIdList != null)
			{
				this._acquiredKaizinCardListCtrl.UpdateUi(uiData._raidRewardCvData._kaizinCardIdList);
			}
			if (uiData._raidRewardCvData._partsCardIdList != null)
			{
				this._acquiredPartsCardListCtrl.UpdateUi(uiData._raidRewardCvData._partsCardIdList);
			}
			if (uiData._raidRewardCvData._normalItemList != null)
			{
				// Only item ids reach the item list control; the rest of each ItemStackChanged is
				// dropped.
				List<int> itemIdList = new List<int>();
				foreach(Entity.ItemStackChanged item in uiData._raidRewardCvData._normalItemList)
				{
					itemIdList.Add(item.itemId);
				}
				this._acquiredNormalItemListCtrl.UpdateUi(itemIdList);
			}
		}
	}

	public override void Deactivate()
	{		
		base.Deactivate();
	}
	
	//==================================================================================================================
	// Event Handlers
	//==================================================================================================================

	public void HandleClickConfirmBtEvent()
	{
		// Confirm and close behave the same.
		this.Deactivate();
	}

	public void HandleClickCloseBt()
	{
		this.Deactivate();
	}
	
	//==================================================================================================================
	// FOR TEST
	//==================================================================================================================
	protected override void InitForTest()
	{
		// Test entry point that initialises and activates without any pop-up data, so UpdateUi is
		// not run.
		this.Init();
		this.Activate();
	}
}
