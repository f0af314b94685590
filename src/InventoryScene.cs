/*
 * Turns inventory events from the view into server requests and sends the results back as reply
 * events. InitHandler points each ClCvEventMgr handler at one of this scene's private handlers, so
 * it has to run before those events are raised. Each handler fills an Entity param, posts it to a
 * URI built from the player id, and reads the JSON reply in a callback. A reply with an error
 * shows a caption from ShowRefusal and stops there. Otherwise the reply updates the kaizin-card,
 * parts-card or player data held by _clientLogic, and most handlers then request the affected list
 * again, whose reply refreshes the screen.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// The inventory's requests: the kaizin-card and parts-card lists, the sale, lock and break-down of cards, and putting
/// kaizin cards into the deck and parts cards on, and taking them out and off. After each change the list is asked for again, and goes to the screen that asked for it last.
/// </summary>
public class InventoryScene : Scene
{
	public InventoryScene(ClientLogic clientLogic) : base(clientLogic, SceneId.InventoryScene) { }

	// A normal item's count, as NormalItemMgr keeps it (MissionScene asks for the energy potion's, item 1)
	public int GetItemCount(long itemId)
	{
		return _clientLogic._normalItemMgr.GetItemCount(itemId);
	}

	public override void InitHandler()
	{
		base.InitHandler();
		// Each handler is assigned with "=", not "+=", so this scene replaces any handler that was
		// set before for the same event.
		ClCvEventMgr.HandleReqKaizinCardListEvent = HandleReqKaizinCardListEvent;
		ClCvEventMgr.HandleSellItemEvent = HandleSellItemEvent;
		ClCvEventMgr.HandleLockItemEvent = HandleLockItemEvent;
		ClCvEventMgr.HandleReqBreakDownItemEvent = HandleReqBreakDownItemEvent;
		ClCvEventMgr.HandleReqPartsCardListEvent = HandleReqPartsCardListEvent;
		ClCvEventMgr.HandleEquipPartsCardEvent = HandleEquipPartsCardEvent;
		ClCvEventMgr.HandleUnequipPartsCardEvent = HandleUnequipPartsCardEvent;
		ClCvEventMgr.HandleEquipKaizinCardEvent = HandleEquipKaizinCardEvent;
		ClCvEventMgr.HandleUnequipKaizinCardEvent = HandleUnequipKaizinCardEvent;
		ClCvEventMgr.HandleReqInvenExtensionInfo = HandleReqInvenExtensionInfo;
		ClCvEventMgr.HandleReqUseItemEvent = HandleReqUseItemEvent;
	}

	// An item used (the energy potion): the server's changes apply; none changed, the item was not there to use
	private void HandleReqUseItemEvent(EventArgs eventArgs)
	{
		var useItemEventArgs = eventArgs as ClCvEventMgr.UseItemEventArgs;
		// The callback runs when the server answers, not before this method returns.
		ClSvEventMgr.Instance.SendUseNormalItemEvent(useItemEventArgs._normalItemId, useItemEventArgs._contentType, (res) =>
		{
			var unifiedChanged = JsonFx.Json.JsonReader.Deserialize<Entity.UnifiedChanged>(res.recvString);
			_clientLogic.UpdateUnifiedChanged(unifiedChanged);
			// A reply without normalItemStacks reports NotUse, although UpdateUnifiedChanged has
			// already applied it.
			ClCvEventMgr.SendResUseItemEvent(new ClCvEventMgr.ResUseItemEventArgs(unifiedChanged.normalItemStacks != null ? ClientErrorCode.NoError : ClientErrorCode.NotUse));
		});
	}

	// The next extension of the kaizin-card room: its price in money and EC, and the room it gives
	private void HandleReqInvenExtensionInfo(EventArgs eventArgs)
	{
		ClientLogicConstData data = ClientLogicConst._data;
		// The room offered is the current maximum plus one extension step; for example, a maximum
		// of 50 with an InvenExtensionSize of 10 gives 60.
		ClCvEventMgr.SendResInvenExtensionInfo(new ClCvEventMgr.ResInvenExtensionInfoArgs(data.InvenExtensionMoney, data.InvenExtensionEc,
			ClCvCommonInterface.Instance._clCtrl.GetMaxKaizinCardCount() + data.InvenExtensionSize));
	}

	private void HandleEquipKaizinCardEvent(EventArgs eventArgs)
	{
		var equipKaizinCardEventArgs = eventArgs as ClCvEventMgr.EquipKaizinCardEventArgs;
		// The slot index says which deck slot the card goes into.
		PostEquipKaizinCard("/players/{0}/kaizinCards/equip", equipKaizinCardEventArgs._kaizinCardNo, equipKaizinCardEventArgs._equipSlotIndex, "equip_kaizin_card");
	}

	private void HandleUnequipKaizinCardEvent(EventArgs eventArgs)
	{
		var unequipKaizinCardEventArgs = eventArgs as ClCvEventMgr.UnequipKaizinCardEventArgs;
		// Unequipping has no target slot, so -1 is sent in its place.
		PostEquipKaizinCard("/players/{0}/kaizinCards/unequip", unequipKaizinCardEventArgs._kaizinCardNo, -1, "unequip_kaizin_card");
	}

	/// <summary>
	/// Shared by equip and unequip, which differ only in the URI and the action; the action picks
	/// the caption family, so error 3 on "equip_kaizin_card" shows
	/// "item_error_equip_kaizin_card_3".
	/// </summary>
	private void PostEquipKaizinCard(string uriFormat, long kaizinCardNo, int equipSlotIndex, string action)
	{
		var param = new Entity.EquipKaizinCardParam();
		param.kaizinCardNo = kaizinCardNo;
		param.equipSlotIndex = equipSlotIndex;

		ClientResource.Post(ClientResource.GetUri(uriFormat, _clientLogic._accountClData._playerId), param, (res) =>
		{
			var result = JsonFx.Json.JsonReader.Deserialize<Entity.EquipKaizinCardResult>(res.recvString);
			// On any error other than NONE the list is not requested again, so the screen keeps
			// its last list.
			if (result.error != (int)Entity.ItemErrorType.NONE)
			{
				ShowRefusal(result.error, action);
				return;
			}
			// The list handler does not read its argument, so null is enough here.
			HandleReqKaizinCardListEvent(null);
		});
	}

	private void HandleReqPartsCardListEvent(EventArgs eventArgs)
	{
		// The list request has no body; the player id in the URI says whose cards to return.
		ClientResource.Post(ClientResource.GetUri("/players/{0}/partsCards/list", _clientLogic._accountClData._playerId), null, (res) =>
		{
			var result = JsonFx.Json.JsonReader.Deserialize<Entity.PartsCardListResult>(res.recvString);
			// The manager is updated before battle powers are computed, so they use the new list,
			// and the view gets the same list afterwards.
			_clientLogic._partsCardMgr.UpdatePartsCardList(result);
			_clientLogic._player.UpdateBattlePowers(_clientLogic._partsCardMgr.GetPartsCardDataCvList());
			ClCvEventMgr.SendResPartsCardListEvent(new ClCvEventMgr.ResPartsCardListEventArgs(_clientLogic._partsCardMgr.GetPartsCardDataCvList()));
		});
	}

	private void HandleEquipPartsCardEvent(EventArgs eventArgs)
	{
		var equipPartsCardEventArgs = eventArgs as ClCvEventMgr.EquipPartsCardEventArgs;
		// The same path serves equip and unequip; only the URI and the caption's action differ.
		PostEquipPartsCard("/players/{0}/partsCards/equip", equipPartsCardEventArgs._partsCardNo, "equip");
	}

	private void HandleUnequipPartsCardEvent(EventArgs eventArgs)
	{
		var unequipPartsCardEventArgs = eventArgs as ClCvEventMgr.UnequipPartsCardEventArgs;
		PostEquipPartsCard("/players/{0}/partsCards/unequip", unequipPartsCardEventArgs._partsCardNo, "unequip");
	}

	private void PostEquipPartsCard(string uriFormat, long partsCardNo, string action)
	{
		var param = new Entity.EquipPartsCardParam();
		param.partsCardNo = partsCardNo;

		ClientResource.Post(ClientResource.GetUri(uriFormat, _clientLogic._accountClData._playerId), param, (res) =>
		{
			var result = JsonFx.Json.JsonReader.Deserialize<Entity.EquipPartsCardResult>(res.recvString);
			// A refused equip or unequip leaves the parts list as it was; only a success requests
			// it again.
			if (result.error != (int)Entity.ItemErrorType.NONE)
			{
				ShowRefusal(result.error, action);
				return;
			}
			HandleReqPartsCardListEvent(null);
		});
	}

	private void HandleReqKaizinCardListEvent(EventArgs eventArgs)
	{
		ClientResource.Post(ClientResource.GetUri("/players/{0}/kaizinCards/list", _clientLogic._accountClData._playerId), null, (res) =>
		{
			var result = JsonFx.Json.JsonReader.Deserialize<Entity.KaizinCardListResult>(res.recvString);
			_clientLogic._kaizinCardMgr.UpdateKaizinCardList(result);
			// The maximum card count goes along with the list so the screen can show how much room
			// is left.
			ClCvEventMgr.SendResKaizinCardListEvent(new ClCvEventMgr.ResKaizinCardListEventArgs(
				_clientLogic._kaizinCardMgr.GetKaizinCardDataCvList(), _clientLogic._kaizinCardMgr._maxKaizinCardCount));
		});
	}

	private void HandleSellItemEvent(EventArgs eventArgs)
	{
		var sellItemEventArgs = eventArgs as ClCvEventMgr.SellItemEventArgs;
		var param = new Entity.SellItemsParam();
		// The numbers are copied into a new list, so later changes to the caller's list do not
		// change this request.
		param.itemNos = new List<long>(sellItemEventArgs._sellItemNoList);
		param.itemCategory = sellItemEventArgs._itemCategory;

		ClientResource.Post(ClientResource.GetUri("/players/{0}/items/sell", _clientLogic._accountClData._playerId), param, (res) =>
		{
			var result = JsonFx.Json.JsonReader.Deserialize<Entity.SellItemsResult>(res.recvString);
			if (result.error != (int)Entity.ItemErrorType.NONE)
			{
				ShowRefusal(result.error, "sell");
				return;
			}
			// Money is set to the server's current total rather than being worked out on the
			// client.
			_clientLogic._player.UpdateMoney((int)result.money.now);
			// The top menu shows the money, so it is refreshed after the update.
			_clientLogic.SendUpdateTopMenuDataCvEvent();
			ClCvEventMgr.SendResSellItemEvent(new ClCvEventMgr.ResSellItemEventArgs());
			// The category sent with the sale decides which list is requested again; any category
			// other than parts requests the kaizin-card list.
			if (param.itemCategory == InventorySceneUiCtrl.PartsCardItemCategory)
			{
				HandleReqPartsCardListEvent(null);
			}
			else
			{
				HandleReqKaizinCardListEvent(null);
			}
		});
	}

	private void HandleLockItemEvent(EventArgs eventArgs)
	{
		var lockItemEventArgs = eventArgs as ClCvEventMgr.LockItemEventArgs;
		var param = new Entity.LockItemParam();
		param.itemNo = lockItemEventArgs._LockItemNo;
		param.itemCategory = lockItemEventArgs._itemCategory;

		ClientResource.Post(ClientResource.GetUri("/players/{0}/items/lock", _clientLogic._accountClData._playerId), param, (res) =>
		{
			var result = JsonFx.Json.JsonReader.Deserialize<Entity.LockItemResult>(res.recvString);
			if (result.error != (int)Entity.ItemErrorType.NONE)
			{
				ShowRefusal(result.error, "lock");
				return;
			}
			// The lock result goes to the view before the kaizin-card list is requested again.
			ClCvEventMgr.SendResLockItemEvent(new ClCvEventMgr.ResLockItemEventArgs());
			HandleReqKaizinCardListEvent(null);
		});
	}

	private void HandleReqBreakDownItemEvent(EventArgs eventArgs)
	{
		var breakDownItemEventArgs = eventArgs as ClCvEventMgr.ReqBreakDownItemEventArgs;
		var param = new Entity.SellItemsParam();
		param.itemNos = new List<long>(breakDownItemEventArgs._itemNoList);
		// Break-down reuses the sale's param type and always sends the kaizin-card category.
		param.itemCategory = InventorySceneUiCtrl.KaizinCardItemCategory;

		ClientResource.Post(ClientResource.GetUri("/players/{0}/items/breakDown", _clientLogic._accountClData._playerId), param, (res) =>
		{
			var result = JsonFx.Json.JsonReader.Deserialize<Entity.SellItemsResult>(res.recvString);
			if (result.error != (int)Entity.ItemErrorType.NONE)
			{
				ShowRefusal(result.error, "break_down");
				return;
			}
			// A missing normalItemStacks becomes an empty list, so the reply always carries a list
			// of what the break-down gave.
			ClCvEventMgr.SendResBreakDownItemEvent(new ClCvEventMgr.ResBreakDownItemEventArgs(result.normalItemStacks ?? new List<Entity.ItemStackChanged>()));
			HandleReqKaizinCardListEvent(null);
		});
	}

	// The server's refusal, in its caption ("item_error_sell_2": a card in a deck cannot be sold)
	private void ShowRefusal(int error, string action)
	{
		// The caption id is "item_error_" followed by the action, an underscore and the server's
		// error code.
		ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(CapDbMgr.GetCap("item_error_" + action + "_" + error));
	}
}
