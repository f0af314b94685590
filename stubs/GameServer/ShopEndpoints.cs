// The game server stand-in (not the real server): the shop, /players/{0}/shop/getEcItemList,
// /players/{0}/shop/checkBuyMyCard and /players/{0}/shop/rewardCpi. Each answers from the request and the player it
// keeps (ServerState); Server calls it under its lock and sends the result back as JSON. Purchases are answered unpaid:
// nothing here credits EC for money.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace GameServer
{
	public class ShopEndpoints
	{
		// The MyCard check's codes (the client's ShopEmpireBankUiCtrl): 0 bought, 1 network, 2 back from the web view,
		// 3 cancelled
		public const int MyCardNoPurchase = 3;
		// A time sale lasts three hours from the server's start, and the next one opens an hour after it ends
		public const int TimeSaleHours = 3;
		public const int TimeSaleTermMin = 60;
		// A special pack is sold for a week from the server's start
		public const int PackageDays = 7;
		// The reward type of EC (the client's RewardTypeDbMgr.RewardType.ECPoint)
		public const int RewardTypeEc = 19;

		readonly ServerState _state;
		readonly DateTime _startTime = DateTime.UtcNow;

		public ShopEndpoints(ServerState state)
		{
			_state = state;
		}

		/// <summary>
		/// The bank's products, as the store sells them: store code, name, base EC, bonus and event bonus percents.
		/// </summary>
		public static List<Entity.EcProduct> GetEcProducts()
		{
			return new List<Entity.EcProduct> {
				EcProduct("ec_pack_100", "EC 100", 100, 0, 0),
				EcProduct("ec_pack_550", "EC 550", 500, 10, 0),
				EcProduct("ec_pack_1200", "EC 1200", 1000, 20, 0),
				EcProduct("ec_pack_3000", "EC 3000", 2500, 20, 10),
				EcProduct("ec_special_pack", "Special pack", 1500, 0, 0),
			};
		}

		/// <summary>
		/// The player's EC and money, the bank's products, the time sale (the 550 pack at 30% off, with its end) while it
		/// runs, and the special pack (rewards, dates, purchases left).
		/// </summary>
		public Entity.EcItemListResult GetEcItemList(string path)
		{
			Player player = _state.FindPlayer(path);
			Entity.EcItemListResult result = new Entity.EcItemListResult();
			result.ec = player._ec;
			result.money = player._money;
			result.ecProducts = GetEcProducts().ToArray();

			DateTime timeSaleEnd = _startTime.AddHours(TimeSaleHours);
			result.timeSaleEndTime = ServerState.ToServerTime(timeSaleEnd);
			result.timeSaleTermMin = TimeSaleTermMin;
			List<Entity.ECTimeSaleProduct> timeSale = new List<Entity.ECTimeSaleProduct>();
			if (DateTime.UtcNow < timeSaleEnd) {
				Entity.ECTimeSaleProduct sale = new Entity.ECTimeSaleProduct();
				sale.productCode = "ec_pack_550";
				sale.name = "EC 550";
				sale.icon = "icn_ec_pack";
				sale.ecQuantity = 550;
				sale.origPrice = "$4.99";
				sale.salePrice = "$3.49";
				sale.salePercent = 30;
				timeSale.Add(sale);
			}
			result.timeSaleProducts = timeSale.ToArray();

			Entity.ECPackageProduct package = new Entity.ECPackageProduct();
			package.productCode = "ec_special_pack";
			package.ecOrigQuantity = 1500;
			package.icon = "icn_special_pack";
			package.beginTime = ServerState.ToServerTime(_startTime);
			package.endTime = ServerState.ToServerTime(_startTime.AddDays(PackageDays));
			package.remain = 1;
			package.rewards = new[] {
				new Entity.RewardQuantity { type = RewardTypeEc, id = -1, cnt = 500, reason = 0 },
			};
			result.packageProducts = new[] { package };
			return result;
		}

		/// <summary>
		/// The MyCard purchases made since the last check: the stand-in takes no MyCard payment, so there is none
		/// (3, nothing credited) and the EC stays as it is.
		/// </summary>
		public Entity.CheckBuyCacheMyCardResult CheckBuyMyCard(string path)
		{
			Player player = _state.FindPlayer(path);
			Entity.CheckBuyCacheMyCardResult result = new Entity.CheckBuyCacheMyCardResult();
			result.error = MyCardNoPurchase;
			result.buyCnt = 0;
			result.deltaEC = 0;
			result.finalEC = player._ec;
			return result;
		}

		/// <summary>
		/// The offerwall's gift: the stand-in's offerwall has no gifts on record, so a gift string gives nothing.
		/// </summary>
		public Entity.RewardCpiResult RewardCpi(string path, string body)
		{
			Entity.RewardCpiParam param = ServerState.Parse<Entity.RewardCpiParam>(body);
			Player player = _state.FindPlayer(path);
			Entity.RewardCpiResult result = new Entity.RewardCpiResult();
			result.delta = 0;
			result.finalEC = player._ec;
			Console.WriteLine("rewardCpi: no gift on record for '{0}'", param.reward);
			return result;
		}

		/// <summary>
		/// The billing server's confirmation of a store purchase that was paid: the product's EC with its bonus and event
		/// bonus goes to the player, and the EC after is the answer (-1 for a product the bank does not sell). No route
		/// reaches it, since the stand-in's store answers every purchase unpaid: only a test that makes the store answer
		/// paid calls it.
		/// </summary>
		public int ConfirmPaidPurchase(long playerId, string productCode)
		{
			Player player = _state._players[playerId];
			Entity.EcProduct product = GetEcProducts().Find(p => p.productCode == productCode);
			if (product == null) {
				return -1;
			}
			player._ec += GetEcCount(product);
			return player._ec;
		}

		/// <summary>
		/// The EC a product gives: its base and the whole part of its bonus and event bonus percents of the base.
		/// </summary>
		public static int GetEcCount(Entity.EcProduct product)
		{
			return product.ecOrigQuantity + product.ecOrigQuantity * (product.ecBonusPercent + product.ecEventBonusPercent) / 100;
		}

		static Entity.EcProduct EcProduct(string code, string name, int quantity, int bonus, int eventBonus)
		{
			Entity.EcProduct product = new Entity.EcProduct();
			product.productCode = code;
			product.name = name;
			product.icon = "icn_ec_pack";
			product.ecOrigQuantity = quantity;
			product.ecBonusPercent = bonus;
			product.ecEventBonusPercent = eventBonus;
			return product;
		}
	}
}
