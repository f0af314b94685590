using System.Linq;
using UnityEngine;
using Xunit;

// The bank's rules that the shop's screens rest on: the EC count with bonuses, the store's products that the server
// does not sell are dropped, special packs come first; the MyCard check and the offerwall credit nothing here
[Collection("Engine")]
public class ShopRuleTest
{
	[Fact]
	public void ABankRowCountsTheBaseWithTheWholeBonusAndEventBonus()
	{
		using (GameSession game = ShopTest.Enter(0))
		{
			string screen = game.Show();
			// 500 with 10%, 1000 with 20%, 2500 with 20% and a 10% event bonus
			Assert.Contains("\"550 EC\"", ShopTest.Section(screen, "EcItemContentsUi2"));
			Assert.Contains("\"1200 EC\"", ShopTest.Section(screen, "EcItemContentsUi3"));
			Assert.Contains("\"3250 EC\"", ShopTest.Section(screen, "EcItemContentsUi4"));
			Assert.Equal(3250, GameServer.ShopEndpoints.GetEcCount(GameServer.ShopEndpoints.GetEcProducts().Single(p => p.productCode == "ec_pack_3000")));
			// The event bonus shows the shop's event mark
			Assert.True(ClCvCommonInterface.Instance._clCtrl.IsEcShopEvent());
		}
	}

	[Fact]
	public void AStoreProductThatTheServerDoesNotSellIsDroppedAndSpecialPacksComeFirst()
	{
		using (GameSession game = ShopTest.Enter(0))
		{
			string screen = game.Show();
			// The store knows ec_old_pack (EC 250), the server sells no such product
			Assert.Contains("\"_title\":\"EC 250\"", ClientViewConst._setting._empireBankDetail);
			Assert.DoesNotContain("\"EC 250\"", screen);
			Assert.DoesNotContain("[EcItemContentsUi5]", screen);
			// The special pack (index 5) comes before the packs of index 1 to 4
			Assert.Contains("\"Special pack\"", ShopTest.Section(screen, "EcItemContentsUi0"));
			Assert.Contains("\"EC 100\"", ShopTest.Section(screen, "EcItemContentsUi1"));
		}
	}

	[Fact]
	public void WithoutTheStoresDetailsTheBankListsNothing()
	{
		Assert.Empty(ShopScene.GetStoreItemList(string.Empty));
		Assert.Empty(ShopScene.GetStoreItemList("[]"));
		Assert.Equal(2, ShopScene.GetStoreItemList("[{\"_title\":\"a\",\"_price\":\"$1\",\"_index\":1},{\"_index\":2}]").Count);
	}

	[Fact]
	public void TheMyCardCheckAndTheOfferwallCreditNothing()
	{
		GameServer.ServerState state = new GameServer.ServerState(new GameServer.ServerOptions());
		GameServer.Account account = state.AddAccount(0, 4, "kim", "x", "device", 0);
		state._players[account._playerId]._ec = 40;
		GameServer.ShopEndpoints shop = new GameServer.ShopEndpoints(state);
		string path = "/players/" + account._playerId + "/shop/";

		var myCard = shop.CheckBuyMyCard(path + "checkBuyMyCard");
		Assert.Equal(GameServer.ShopEndpoints.MyCardNoPurchase, myCard.error);
		Assert.Equal(0, myCard.buyCnt);
		Assert.Equal(40, myCard.finalEC);

		var cpi = shop.RewardCpi(path + "rewardCpi", "{\"reward\":\"gift%3D100\"}");
		Assert.Equal(0, cpi.delta);
		Assert.Equal(40, state._players[account._playerId]._ec);
		Assert.Equal(-1, shop.ConfirmPaidPurchase(account._playerId, "ec_old_pack"));
		Assert.Equal(40, state._players[account._playerId]._ec);
	}
}
