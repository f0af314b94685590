using System;
using System.Collections.Generic;

/// <summary>
/// The inventory's requests: the kaizin-card and parts-card lists, the sale, lock and break-down of cards, and putting
/// parts cards on and off. After each change the list is asked for again, and goes to the screen that asked for it last.
/// </summary>
public class InventoryScene : Scene
{
	public InventoryScene(ClientLogic clientLogic) : base(clientLogic, SceneId.InventoryScene) { }

	public override void InitHandler()
	{
		base.InitHandler();
		ClCvEventMgr.HandleReqKaizinCardListEvent = HandleReqKaizinCardListEvent;
		ClCvEventMgr.HandleSellItemEvent = HandleSellItemEvent;
		ClCvEventMgr.HandleLockItemEvent = HandleLockItemEvent;
		ClCvEventMgr.HandleReqBreakDownItemEvent = HandleReqBreakDownItemEvent;
		ClCvEventMgr.HandleReqPartsCardListEvent = HandleReqPartsCardListEvent;
		ClCvEventMgr.HandleEquipPartsCardEvent = HandleEquipPartsCardEvent;
		ClCvEventMgr.HandleUnequipPartsCardEvent = HandleUnequipPartsCardEvent;
	}

	private void HandleReqPartsCardListEvent(EventArgs eventArgs)
	{
		ClientResource.Post(ClientResource.GetUri("/players/{0}/partsCards/list", _clientLogic._accountClData._playerId), null, (res) =>
		{
			var result = JsonFx.Json.JsonReader.Deserialize<Entity.PartsCardListResult>(res.recvString);
			_clientLogic._partsCardMgr.UpdatePartsCardList(result);
			ClCvEventMgr.SendResPartsCardListEvent(new ClCvEventMgr.ResPartsCardListEventArgs(_clientLogic._partsCardMgr.GetPartsCardDataCvList()));
		});
	}

	private void HandleEquipPartsCardEvent(EventArgs eventArgs)
	{
		var equipPartsCardEventArgs = eventArgs as ClCvEventMgr.EquipPartsCardEventArgs;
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
			ClCvEventMgr.SendResKaizinCardListEvent(new ClCvEventMgr.ResKaizinCardListEventArgs(
				_clientLogic._kaizinCardMgr.GetKaizinCardDataCvList(), _clientLogic._kaizinCardMgr._maxKaizinCardCount));
		});
	}

	private void HandleSellItemEvent(EventArgs eventArgs)
	{
		var sellItemEventArgs = eventArgs as ClCvEventMgr.SellItemEventArgs;
		var param = new Entity.SellItemsParam();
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
			_clientLogic._player.UpdateMoney((int)result.money.now);
			_clientLogic.SendUpdateTopMenuDataCvEvent();
			ClCvEventMgr.SendResSellItemEvent(new ClCvEventMgr.ResSellItemEventArgs());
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
			ClCvEventMgr.SendResLockItemEvent(new ClCvEventMgr.ResLockItemEventArgs());
			HandleReqKaizinCardListEvent(null);
		});
	}

	private void HandleReqBreakDownItemEvent(EventArgs eventArgs)
	{
		var breakDownItemEventArgs = eventArgs as ClCvEventMgr.ReqBreakDownItemEventArgs;
		var param = new Entity.SellItemsParam();
		param.itemNos = new List<long>(breakDownItemEventArgs._itemNoList);
		param.itemCategory = InventorySceneUiCtrl.KaizinCardItemCategory;

		ClientResource.Post(ClientResource.GetUri("/players/{0}/items/breakDown", _clientLogic._accountClData._playerId), param, (res) =>
		{
			var result = JsonFx.Json.JsonReader.Deserialize<Entity.SellItemsResult>(res.recvString);
			if (result.error != (int)Entity.ItemErrorType.NONE)
			{
				ShowRefusal(result.error, "break_down");
				return;
			}
			ClCvEventMgr.SendResBreakDownItemEvent(new ClCvEventMgr.ResBreakDownItemEventArgs(result.normalItemStacks ?? new List<Entity.ItemStackChanged>()));
			HandleReqKaizinCardListEvent(null);
		});
	}

	// The server's refusal, in its caption ("item_error_sell_2": a card in a deck cannot be sold)
	private void ShowRefusal(int error, string action)
	{
		ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(CapDbMgr.GetCap("item_error_" + action + "_" + error));
	}
}
