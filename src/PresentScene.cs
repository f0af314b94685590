using System;
using System.Collections.Generic;
using JsonFx.Json;
using Entity;

/// <summary>
/// The gift box's client logic: the gifts that the server holds for the player, and the accept of
/// one, whose rewards the server gives to the player.
/// </summary>
public class PresentScene : Scene
{
	public PresentScene(ClientLogic clientLogic) : base(clientLogic, SceneId.PresentScene) { }

	public override void InitHandler()
	{
		base.InitHandler();
		ClCvEventMgr.HandleReqGetGiftsEvent = HandleReqGetGiftsEvent;
		ClCvEventMgr.HandleReqAcceptGiftEvent = HandleReqAcceptGiftEvent;
	}

	void HandleReqGetGiftsEvent(EventArgs eventArgs)
	{
		ClientResource.Post(ClientResource.GetUri("/players/{0}/gifts/list", _clientLogic._accountClData._playerId), (res) =>
		{
			GiftListResult result = JsonReader.Deserialize<GiftListResult>(res.recvString);
			List<GiftCvData> giftCvDataList = new List<GiftCvData>();
			if (result.gifts != null)
			{
				foreach (GiftBox giftBox in result.gifts)
				{
					giftCvDataList.Add(ToGiftCvData(giftBox, _clientLogic._player._leaderId));
				}
			}
			ClCvEventMgr.SendResGetGiftsEvent(new ClCvEventMgr.ResGetGiftsEventArgs(giftCvDataList));
		});
	}

	void HandleReqAcceptGiftEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ReqAcceptGiftEventArgs args = eventArgs as ClCvEventMgr.ReqAcceptGiftEventArgs;
		AcceptGiftParam param = new AcceptGiftParam();
		param.giftId = args._giftId;

		ClientResource.Post(ClientResource.GetUri("/players/{0}/gifts/accept", _clientLogic._accountClData._playerId), param, (res) =>
		{
			AcceptGiftResult result = JsonReader.Deserialize<AcceptGiftResult>(res.recvString);
			_clientLogic.UpdateUnifiedChanged(result.uc);
			if (result.uc != null && result.uc.money != null)
			{
				_clientLogic._player.UpdateMoney((int)result.uc.money.now);
			}
			_clientLogic.SendUpdateTopMenuDataCvEvent();
			// The client logic's card list, which the next accept's room check reads, takes the new cards
			if (result.uc != null && result.uc.createdItems != null && result.uc.createdItems.kaizinCards != null && result.uc.createdItems.kaizinCards.Count > 0)
			{
				ClCvEventMgr.SendReqKaizinCardListEvent(delegate(EventArgs e) { });
			}
			ClCvEventMgr.SendResAcceptGiftEvent(new ClCvEventMgr.ResAcceptGiftEventArgs(result.removedGifts, result.errors));
		});
	}

	// A costume in a gift is the one for the player's leader
	public static GiftCvData ToGiftCvData(GiftBox giftBox, long leaderId)
	{
		GiftCvData giftCvData = new GiftCvData();
		giftCvData._id = giftBox.id;
		giftCvData._type = giftBox.type;
		giftCvData._msg = giftBox.msg ?? string.Empty;
		giftCvData._time = giftBox.time;
		if (giftBox.rewards != null)
		{
			foreach (RewardQuantity reward in giftBox.rewards)
			{
				RewardQuantityCvData rewardQuantityCvData = new RewardQuantityCvData();
				rewardQuantityCvData._type = reward.type;
				rewardQuantityCvData._id = reward.id;
				rewardQuantityCvData._cnt = reward.cnt;
				rewardQuantityCvData._leaderId = leaderId;
				giftCvData._rewards.Add(rewardQuantityCvData);
			}
		}
		return giftCvData;
	}
}
