using System;
using System.Collections.Generic;
using JsonFx.Json;
using Entity;

/// <summary>
/// The shop's client logic: the bank's EC list (the store's products that the server sells, with
/// the time sale and the special packs), the MyCard purchase check and the offerwall's reward.
/// </summary>
public class ShopScene : Scene
{
	public ShopScene(ClientLogic clientLogic) : base(clientLogic, SceneId.ShopScene) { }

	public override void InitHandler()
	{
		base.InitHandler();
		ClCvEventMgr.HandleReqEcItemListEvent = HandleReqEcItemListEvent;
		ClCvEventMgr.HandleReqCheckBuyMyCardEvent = HandleReqCheckBuyMyCardEvent;
		ClCvEventMgr.HandleReqRewardCpiEvent = HandleReqRewardCpiEvent;
	}

	/// <summary>
	/// The items are the store's product details (ClientViewConst._setting._empireBankDetail, a
	/// JSON list of EcItemCvData); the server's answer gives the products, the time sale and the
	/// special packs, and the player's EC and money, which the client logic keeps.
	/// </summary>
	void HandleReqEcItemListEvent(EventArgs eventArgs)
	{
		ClientResource.Post(ClientResource.GetUri("/players/{0}/shop/getEcItemList", _clientLogic._accountClData._playerId), (res) =>
		{
			EcItemListResult result = JsonReader.Deserialize<EcItemListResult>(res.recvString);
			_clientLogic._player.UpdateEc(result.ec);
			_clientLogic._player.UpdateMoney(result.money);
			CvEventMgr.SendUpdateResourcesBarUiEvent();

			_clientLogic._ecProductList = ToList(result.ecProducts);
			_clientLogic._eCPackageProduct = ToList(result.packageProducts);
			_clientLogic._ecTimeSaleEndTime = result.timeSaleEndTime;
			_clientLogic._ecTimeSaleTermMin = result.timeSaleTermMin;

			List<EcItemCvData> ecItemCvDataList = GetStoreItemList(ClientViewConst._setting._empireBankDetail);
			ClCvEventMgr.SendResEcItemListEvent(new ClCvEventMgr.ResEcItemListEventArgs(ecItemCvDataList, _clientLogic._ecProductList, ToList(result.timeSaleProducts)));
		});
	}

	void HandleReqCheckBuyMyCardEvent(EventArgs eventArgs)
	{
		ClientResource.Post(ClientResource.GetUri("/players/{0}/shop/checkBuyMyCard", _clientLogic._accountClData._playerId), (res) =>
		{
			CheckBuyCacheMyCardResult result = JsonReader.Deserialize<CheckBuyCacheMyCardResult>(res.recvString);
			ClCvEventMgr.SendResCheckBuyMyCardEvent(new ClCvEventMgr.ResCheckBuyMyCardEventArgs(result));
		});
	}

	void HandleReqRewardCpiEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ReqRewardCpiEventArgs args = eventArgs as ClCvEventMgr.ReqRewardCpiEventArgs;
		RewardCpiParam param = new RewardCpiParam();
		param.reward = args._reward;

		ClientResource.Post(ClientResource.GetUri("/players/{0}/shop/rewardCpi", _clientLogic._accountClData._playerId), param, (res) =>
		{
			RewardCpiResult result = JsonReader.Deserialize<RewardCpiResult>(res.recvString);
			_clientLogic._player.UpdateEc(result.finalEC);
			ClCvEventMgr.SendResRewardCpiEvent(new ClCvEventMgr.ResRewardCpiEventArgs(result.delta));
		});
	}

	/// <summary>
	/// The store's details as rows; none while the store has not answered (empty or unreadable).
	/// </summary>
	public static List<EcItemCvData> GetStoreItemList(string empireBankDetail)
	{
		List<EcItemCvData> list = new List<EcItemCvData>();
		if (string.IsNullOrEmpty(empireBankDetail))
		{
			return list;
		}
		EcItemCvData[] details = JsonReader.Deserialize<EcItemCvData[]>(empireBankDetail);
		if (details != null)
		{
			list.AddRange(details);
		}
		return list;
	}

	static List<T> ToList<T>(T[] array)
	{
		return (array != null) ? new List<T>(array) : new List<T>();
	}
}
