using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The inventory scene: it holds the list screens (kaizin cards, parts cards), moves between them by
/// its tabs, and sends the sales and locks that they ask for.
/// </summary>
public class InventorySceneUiCtrl : SceneUiCtrl
{
	// The item categories of the sale and lock requests (the first digit of an item's id,
	// ClientCommonFunc.GetItemCategoryType)
	public const int KaizinCardItemCategory = 1;
	public const int PartsCardItemCategory = 2;

	private void Awake()
	{
		AwakeUi(UiId.InventorySceneUi);
	}

	public override void ActivateAndUpdateAfterMove(IUiData uiData)
	{
		base.ActivateAndUpdateAfterMove(uiData);

		InventorySceneUiData sceneUiData = uiData as InventorySceneUiData;
		UiId childUiId = sceneUiData != null ? sceneUiData._initChildUiId : UiId.Inventory_KaizinCardUi;
		MoveUi(childUiId, new InventoryBaseUiData(this));
	}

	public override void Deactivate()
	{
		foreach (var uiCtrl in _uiCtrlDic.Values)
		{
			uiCtrl.Deactivate();
		}

		base.Deactivate();
	}

	public void HandleClickKaizinCardTabBt()
	{
		MoveChildUi(UiId.Inventory_KaizinCardUi);
	}

	public void HandleClickPartsCardTabBt()
	{
		MoveChildUi(UiId.Inventory_PartsCardUi);
	}

	private void MoveChildUi(UiId childUiId)
	{
		if (childUiId == _curChildUiId)
		{
			return;
		}
		ClientViewConst._soundMgrCtrl.OneShotPlay("system_button");
		MoveUi(childUiId, new InventoryBaseUiData(this));
	}

	/// <summary>
	/// Sells the items of the list shown now, by their numbers.
	/// </summary>
	public void HandleSellItem(List<long> itemNoList)
	{
		ClCvEventMgr.SendSellItemEvent(new ClCvEventMgr.SellItemEventArgs(itemNoList, GetCurItemCategory(), itemNoList.Count));
	}

	/// <summary>
	/// Locks an item of the list shown now, or unlocks it when it is locked.
	/// </summary>
	public void HandleLockItem(long itemNo)
	{
		ClCvEventMgr.SendLcokItemEvent(new ClCvEventMgr.LockItemEventArgs(itemNo, GetCurItemCategory()));
	}

	private int GetCurItemCategory()
	{
		return _curChildUiId == UiId.Inventory_PartsCardUi ? PartsCardItemCategory : KaizinCardItemCategory;
	}
}
