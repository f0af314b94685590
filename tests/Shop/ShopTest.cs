using System.Linq;
using UnityEngine;
using Xunit;

// The shop, as a person runs it from the login, against the game server stand-in and the phone's store (the
// Android activity stand-in), which answers every purchase unpaid
[Collection("Engine")]
public class ShopTest
{
	// A live account on the world server with a country and that EC, logged in, on the shop's bank tab: the home
	// screen's shop tab opens the item screen first
	internal static GameSession Enter(int ec)
	{
		GameSession game = Open(ec);
		game.Run("tap BankTabBt", "wait 2");
		return game;
	}

	// The same account, logged in, on the shop's item screen
	internal static GameSession Open(int ec)
	{
		GameSession game = new GameSession(o => o._accounts.Add("0:kim01:pass1234:Kim"));
		GetPlayer(game)._countryCode = "KR";
		GetPlayer(game)._ec = ec;
		// The store's details are fetched once a launch; each session is a launch
		ClientViewConst._setting._empireBankDetail = string.Empty;
		game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap LiveLogInBt", "wait 1", "tap CancelBt", "wait 1",
			"type AccountIdIn kim01", "type PasswordIn pass1234", "tap LoginBt", "wait 3", "tap ShopTabBt", "wait 2");
		Assert.Empty(game._errors);
		return game;
	}

	[Fact]
	public void TheShopTabOpensTheItemScreenWithTheSpecialPacksAndTheTimeSale()
	{
		using (GameSession game = Open(0))
		{
			string screen = game.Show();
			Assert.Contains("\"Special pack\"", Section(screen, "PackageItemContentsUi0"));
			Assert.Contains("\"1500 EC\"", Section(screen, "PackageItemContentsUi0"));
			Assert.Contains("\"$3.49\"", Section(screen, "SaleItemContentsUi0"));
			Assert.Contains("\"30% off\"", Section(screen, "SaleItemContentsUi0"));
			Assert.DoesNotContain("[Shop_EmpireBankUi]", screen);
		}
	}

	internal static GameServer.Player GetPlayer(GameSession game)
	{
		return game._server._state._players.Values.Single();
	}

	// The lines that `show` prints for the screen or popup of that name, up to the next one
	internal static string Section(string screen, string name)
	{
		int start = screen.IndexOf("[" + name + "]");
		if (start < 0)
			return string.Empty;
		int end = screen.IndexOf("\n[", start + 1);
		return end < 0 ? screen.Substring(start) : screen.Substring(start, end - start);
	}

	[Fact]
	public void TheBankListsTheEcPacksAndABuyIsRefusedUnpaid()
	{
		using (GameSession game = Enter(30))
		{
			string screen = game.Show();
			Assert.Contains("[Shop_EmpireBankUi]", screen);
			Assert.Contains("\"30\"", Section(screen, "ShopSceneUi"));
			Assert.Contains("\"EC 3000\"", Section(screen, "EcItemContentsUi4"));
			Assert.Contains("\"$24.99\"", Section(screen, "EcItemContentsUi4"));
			Assert.Contains("\"Bonus 30%\"", Section(screen, "EcItemContentsUi4"));

			// The time sale shows first; closing it asks once more
			game.Run("tap TimeSaleCancelBt", "wait 1", "tap ConfirmBt", "wait 1");
			Assert.DoesNotContain("[TimeSaleEventPopUpUi]", game.Show());

			game.Run("tap BuyBt", "wait 1");
			Assert.Contains("Buy EC 3000?", game.Show());
			game.Run("tap ConfirmBt", "wait 1");
			Assert.Contains("The payment was not made, so no EC was added.", game.Show());
			Assert.Contains(AndroidActivity.Calls, c => c.Method == "BuyItem" && (string)c.Args[0] == "ec_pack_3000");
			Assert.Equal(30, GetPlayer(game)._ec);
			Assert.Equal(30, ClCvCommonInterface.Instance._clCtrl.GetEc());
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void APaidPurchaseCreditsTheEcThatTheServerConfirms()
	{
		using (GameSession game = Enter(30))
		{
			GameServer.ShopEndpoints billing = new GameServer.ShopEndpoints(game._server._state);
			long playerId = GetPlayer(game)._playerId;
			AndroidActivity.ConfirmPaidPurchase = productId => billing.ConfirmPaidPurchase(playerId, productId).ToString();

			game.Run("tap TimeSaleCancelBt", "wait 1", "tap ConfirmBt", "wait 1", "tap BuyBt", "wait 1", "tap ConfirmBt", "wait 2");
			Assert.Contains("Thank you for your purchase. The EC has been added.", game.Show());
			Assert.Equal(30 + 3250, GetPlayer(game)._ec);
			Assert.Equal(30 + 3250, ClCvCommonInterface.Instance._clCtrl.GetEc());
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void AnOfferwallGiftGoesToTheServerWhichCreditsNothingOfItsOwn()
	{
		using (GameSession game = Enter(7))
		{
			game.Run("tap TimeSaleCancelBt", "wait 1", "tap ConfirmBt", "wait 1");
			AndroidActivity.UnitySendMessage("AndroidToUnity", "onGetGift", "gift=100");
			game.Run("wait 2");
			Assert.Contains("You received 0 EC.", game.Show());
			Assert.Equal(7, GetPlayer(game)._ec);
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void TheTimeSaleCountsDown()
	{
		using (GameSession game = Enter(0))
		{
			string first = Section(game.Show(), "TimeSaleEventPopUpUi");
			Assert.Contains("\"Time left 0d 02:59:", first);
			Assert.Contains("\"$3.49\"", Section(game.Show(), "TimeSaleEventContentsUi0"));
			Assert.Contains("\"30% off\"", Section(game.Show(), "TimeSaleEventContentsUi0"));
			// The countdown runs on the device's clock, each second of the loop
			System.Threading.Thread.Sleep(1100);
			game.Run("wait 1");
			Assert.NotEqual(first, Section(game.Show(), "TimeSaleEventPopUpUi"));
		}
	}

	[Fact]
	public void TheSpecialPackPopupListsItsRewardsAndDatesAndItsBuyIsRefusedUnpaid()
	{
		using (GameSession game = new GameSession(o => o._accounts.Add("0:kim01:pass1234:Kim")))
		{
			GetPlayer(game)._countryCode = "KR";
			ClientViewConst._setting._empireBankDetail = string.Empty;
			// The home screen's special pack icon opens it, once the daily stamp card before it is closed
			game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap LiveLogInBt", "wait 1", "tap CancelBt", "wait 1",
				"type AccountIdIn kim01", "type PasswordIn pass1234", "tap LoginBt", "wait 3", "tap BackBt", "wait 1", "tap SpecialPackHomeIconBtUi0", "wait 1");
			var pack = ClCvCommonInterface.Instance._clCtrl._clientLogic._eCPackageProduct.Single();
			string screen = game.Show();
			string popup = screen.Substring(screen.IndexOf("[SpecialPackInfoPopUpUi]"));
			// The pack's own EC first, then its rewards
			Assert.Contains("\"EC x 1500\"", Section(popup, "SpecialPackInfoContentsUi0"));
			Assert.Contains("\"EC x 500\"", Section(popup, "SpecialPackInfoContentsUi1"));
			Assert.Contains("\"Buy for $14.99\"", popup);
			System.DateTime begin = TimeMgr.GetNationDateTime(CommonFunc.ConvertServerTimeStampToDateTime(pack.beginTime));
			System.DateTime end = TimeMgr.GetNationDateTime(CommonFunc.ConvertServerTimeStampToDateTime(pack.endTime));
			Assert.Contains("On sale from " + begin.ToString("yyyy-MM-dd") + " to " + end.ToString("yyyy-MM-dd") + ". 1 left.", popup);

			game.Run("tap SpecialPackBuyBt", "wait 1");
			Assert.Contains("The payment was not made, so no EC was added.", game.Show());
			Assert.Contains(AndroidActivity.Calls, c => c.Method == "BuyItem" && (string)c.Args[0] == "ec_special_pack");
			Assert.Equal(0, GetPlayer(game)._ec);
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void TheCashShopPopupListsThePacksOnceTheStoreIsOpen()
	{
		using (GameSession game = Enter(0))
		{
			game.Run("tap TimeSaleCancelBt", "wait 1", "tap ConfirmBt", "wait 1");
			CvEventMgr.SendActivatePopUpEvent(new CvEventMgr.ActivatePopUpEventArgs(new CashShopPopUpUiData()));
			game.Run("wait 2");
			string screen = game.Show();
			Assert.Contains(AndroidActivity.Calls, c => c.Method == "ShopInit");
			Assert.Contains("[CashShopPopUpUi]", screen);
			Assert.Contains("\"EC 1200\"", screen.Substring(screen.IndexOf("[CashShopPopUpUi]")));
			Assert.Empty(game._errors);
		}
	}
}
