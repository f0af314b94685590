/*
 * Fills the match slot info popup with one row per slot pattern, picking pattern and slot tables
 * by the slot machine type in its popup data. Activation stores the data and refreshes at once;
 * rows 1 to 10 get icons and a caption, rows 11 to 15 are hidden.
 */
using UnityEngine;

public class MissionMatchSlotInfoUiCtrl : PopUpUiCtrl
{
	public MissionMatchSlotInfoItemUiCtrl[] _itemList;
	public Transform _itemGroup;
	MissionMatchSlotInfoPopUpUiData _uiData;

	void Awake()
	{
		// Init.
		AwakeUi(UiId.PopUpUi_MissionMatchSlotInfoUi);
	}

	public override void ActivateAndUpdateUi( PopUpUiData uiData, CallbackType deactivateCb )
	{
		base.ActivateAndUpdateUi( uiData, deactivateCb );

		_uiData = uiData as MissionMatchSlotInfoPopUpUiData;

		UpdateUi();
	}

	/// <summary>
	/// Only ConquestMach and TacticsMach fill rows; any other type leaves the rows as they were.
	/// </summary>
	private void UpdateUi()
	{
		if (_uiData._slotMachType == SlotMachType.ConquestMach)
		{
			UpdateForCm();
		}
		else if (_uiData._slotMachType == SlotMachType.TacticsMach)
		{
			UpdateForTm();
		}
	}

	private void UpdateForCm()
	{
		// The "chance" slot supplies the third icon for two-of-a-kind patterns.
		SlotDataDb matchSlotDataDb	= CmSlotDbMgr.Instance.GetSlotDataDb( "chance" );

		CmSlotPatternDataDb cmSlotPatternDataDb = null;
		// Pattern number i fills row i - 1, so pattern 3 lands in _itemList[2]; _itemList needs at
		// least 15 entries and each row at least three sprites.
		for (int i = 1; i <= 10; i++)
		{
			cmSlotPatternDataDb = CmSlotPatternDbMgr.Instance.GetCmSlotPatternDataDb(0, i);

			SlotDataDb slotDataDb = CmSlotDbMgr.Instance.GetSlotDataDb(cmSlotPatternDataDb.matchSlotId);

			_itemList[i - 1]._spriteList[0].spriteName = slotDataDb.iconAtlasSpName + "_alpha";
			_itemList[i - 1]._spriteList[1].spriteName = slotDataDb.iconAtlasSpName + "_alpha";
			// Three-match patterns repeat the match icon, two-match patterns show the chance icon
			// third, and any other count leaves the third sprite unchanged.
			if (cmSlotPatternDataDb.matchCount == 3)
			{
				_itemList[i - 1]._spriteList[2].spriteName = slotDataDb.iconAtlasSpName + "_alpha";
			}
			else if (cmSlotPatternDataDb.matchCount == 2)
			{
				_itemList[i - 1]._spriteList[2].spriteName = matchSlotDataDb.iconAtlasSpName + "_alpha";
			}
			else
			{
			}

			// Resizes every sprite in the row to its new sprite's native size.
			foreach (UISprite item in _itemList[i - 1]._spriteList)
			{
				item.MakePixelPerfect();
			}

			_itemList[i - 1]._descLb.text = CapDbMgr.GetCap(cmSlotPatternDataDb.descCapId2);
		}
		// Hides rows 11 to 15, which are indices 10 to 14.
		for (int i = 11; i <= 15; i++)
		{
			_itemList[i - 1].gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Same steps as UpdateForCm using the tactics tables, where a pattern is looked up by its
	/// number alone.
	/// </summary>
	private void UpdateForTm()
	{
		SlotDataDb matchSlotDataDb = TmSlotDbMgr.Instance.GetSlotDataDb("chance");

		TacticsMachSlotPatternDbData tmSlotPatternDataDb = null;
		for (int i = 1; i <= 10; i++)
		{
			tmSlotPatternDataDb = TacticsMachSlotPatternDbMgr.Instance.GetTmSlotPatternDataDb(i);

			SlotDataDb slotDataDb = TmSlotDbMgr.Instance.GetSlotDataDb(tmSlotPatternDataDb.matchSlotId);

			_itemList[i - 1]._spriteList[0].spriteName = slotDataDb.iconAtlasSpName + "_alpha";
			_itemList[i - 1]._spriteList[1].spriteName = slotDataDb.iconAtlasSpName + "_alpha";
			if ( tmSlotPatternDataDb.matchCount == 3 )
			{
				_itemList[ i - 1 ]._spriteList[ 2 ].spriteName = slotDataDb.iconAtlasSpName + "_alpha";
			}
			else if ( tmSlotPatternDataDb.matchCount == 2 )
			{
				_itemList[ i - 1 ]._spriteList[ 2 ].spriteName = matchSlotDataDb.iconAtlasSpName + "_alpha";
			}
			else
			{
			}

			foreach (UISprite item in _itemList[i - 1]._spriteList)
			{
				item.MakePixelPerfect();
			}

			_itemList[i - 1]._descLb.text = CapDbMgr.GetCap(tmSlotPatternDataDb.descCapId2);
		}
		for (int i = 11; i <= 15; i++)
		{
			_itemList[i - 1].gameObject.SetActive(false);
		}
	}
}
