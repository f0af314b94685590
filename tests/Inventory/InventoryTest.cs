using System.Linq;
using UnityEngine;
using Xunit;

// The kaizin-card inventory, as a person runs it from the login, against the game server stand-in
[Collection("Engine")]
public class InventoryTest
{
	// A live account on the world server with a country and those cards (--kaizin-cards), logged in and on the
	// inventory: the move that the bottom menu's inventory tab makes (the home screen, where the menu shows, is
	// not there yet)
	internal static GameSession Enter(string cards, string partsCards = "", string tapOnArrival = null)
	{
		GameSession game = new GameSession(o => {
			o._accounts.Add("0:kim01:pass1234:Kim");
			o._kaizinCards.Add(cards);
			o._partsCards.Add(partsCards);
		});
		// The country is set on the server's player before the login taps run, so the login sees
		// an account that already has one.
		GetPlayer(game)._countryCode = "KR";
		game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap LiveLogInBt", "wait 1", "tap CancelBt", "wait 1",
			"type AccountIdIn kim01", "type PasswordIn pass1234", "tap LoginBt", "wait 3");
		WorldServerTest.AssertNoErrorButHome(game);
		if (game._errors.Count > 0) {
			// The move to the missing home screen failed half way and left the root's move lock on
			typeof(RootUiCtrl).GetField("_isLoadingSceneUi", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)
				.SetValue(ClCvCommonInterface._rootUiCtrl, false);
			// Clearing the errors here keeps the tests' own Assert.Empty checks about what happens
			// after the inventory opens.
			game._errors.Clear();
		}
		// The move event stands in for the bottom menu's inventory tab and goes straight to the
		// inventory scene.
		CvEventMgr.SendMoveUiEvent(null, new CvEventMgr.MoveUiEventArgs(UiId.InventorySceneUi));
		// A tap as soon as the screen shows, before the card list's answer
		for (int i = 0; tapOnArrival != null && i < 100 && !game.Run("show").Contains("(tap " + tapOnArrival + ")"); i++) { }
		// The loop above polls the screen up to 100 times for the button to be tappable; after
		// that the tap goes out whether or not it appeared, and with no tapOnArrival neither the
		// loop nor the tap runs.
		if (tapOnArrival != null)
			game.Run("tap " + tapOnArrival);
		// The wait lets the card list's answer arrive and draw before a test reads the screen.
		game.Run("wait 2");
		return game;
	}

	internal static GameServer.Player GetPlayer(GameSession game)
	{
		return game._server._state._players.Values.Single();
	}

	// The card names in the order the thumbnails show them
	static string[] Names(string screen)
	{
		string[] all = { "Grunt", "Bat Man", "Mole Driller", "Iron Crab", "Thunder Hawk", "Shadow Fox", "Dread Tiger", "Great Leader" };
		// A line counts only if its trimmed, unquoted text equals one of the names above, so other
		// names are dropped and a name shown twice is listed twice.
		return screen.Split('\n').Select(l => l.Trim().Trim('"')).Where(all.Contains).ToArray();
	}

	[Fact]
	public void TheListShowsTheCardsAndAFreeCardSells()
	{
		using (GameSession game = Enter("11000001e,13000001,12000001@3000"))
		{
			string screen = game.Show();
			Assert.Contains("\"3/100\"", screen);
			Assert.Equal(new[] { "Mole Driller", "Thunder Hawk", "Grunt" }, Names(screen));
			Assert.Contains("\"Lv 4 Cost 9\"", screen);

			game.Run("tap InventoryKaizinCardThumbUi1", "wait 1");
			screen = game.Show();
			Assert.Contains("[KaizinCardDetailInfoUi]", screen);
			Assert.Contains("\"Sells for 800\"", screen);

			// Bt1 on the detail view is the sell button, as the confirm text that follows shows.
			game.Run("tap Bt1", "wait 1");
			Assert.Contains("\"Sell for 800 money?\"", game.Show());
			game.Run("tap ConfirmBt", "wait 2");
			screen = game.Show();
			Assert.Contains("\"2/100\"", screen);
			Assert.Equal(new[] { "Mole Driller", "Grunt" }, Names(screen));
			Assert.Equal(800, GetPlayer(game)._money);
			// Money goes from 0 to the 800 shown, and card number 2 is gone from the server.
			Assert.False(GetPlayer(game)._kaizinCards.ContainsKey(2));
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void TheNextPageTappedBeforeTheListArrivesStaysOnTheFirst()
	{
		using (GameSession game = Enter("11000001,12000001", "", "NextPageBt"))
		{
			string screen = game.Show();
			// The early next-page tap must leave the single page at "1/1" with both cards, not an
			// empty or out-of-range page.
			Assert.Contains("\"1/1\"", screen);
			Assert.Equal(new[] { "Mole Driller", "Grunt" }, Names(screen));
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void AnEquippedCardAndALockedCardAreNotSold()
	{
		using (GameSession game = Enter("11000001e,12000001"))
		{
			game.Run("tap InventoryKaizinCardThumbUi1", "wait 1", "tap Bt1", "wait 1");
			Assert.Contains("\"A card that is in a deck or locked cannot be sold.\"", game.Show());
			game.Run("tap MsgPopUpUi", "wait 1");

			// Bt2 on the detail view locks the card: its number 2 joins the locked list, and the
			// lock alone then blocks the sale.
			game.Run("tap InventoryKaizinCardThumbUi0", "wait 1", "tap Bt2", "wait 2");
			Assert.Contains(2L, GetPlayer(game)._lockedKaizinCardNos);
			game.Run("tap InventoryKaizinCardThumbUi0", "wait 1");
			string screen = game.Show();
			Assert.Contains("\"Unlock\"", screen);
			Assert.Contains("\"Locked\"", screen);
			game.Run("tap Bt1", "wait 1");
			Assert.Contains("\"A card that is in a deck or locked cannot be sold.\"", game.Show());
			Assert.Equal(2, GetPlayer(game)._kaizinCards.Count);
			Assert.Equal(0, GetPlayer(game)._money);
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void SellModeSellsThePickedCardsForTheirTotal()
	{
		using (GameSession game = Enter("11000002x3,13000001,12000002@1000"))
		{
			// ModeBt opens the mode choice and Bt2 picks sell mode.
			game.Run("tap ModeBt", "wait 1", "tap Bt2", "wait 2");
			Assert.Contains("\"Sell mode\"", game.Show());
			game.Run("tap InventoryKaizinCardThumbUi0", "tap InventoryKaizinCardThumbUi1", "tap InventoryKaizinCardThumbUi2", "tap ConfirmBt", "wait 1");
			string screen = game.Show();
			Assert.Contains("Sell for 1262 money?", screen);
			Assert.Contains("A rare card is among them.", screen);

			game.Run("tap ConfirmBt", "wait 2");
			Assert.Equal(1262, GetPlayer(game)._money);
			// The three picked cards are gone and the keys left are 1 and 2.
			Assert.Equal(new long[] { 1, 2 }, GetPlayer(game)._kaizinCards.Keys.ToArray());
			Assert.Contains("\"2/100\"", game.Show());
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void APickPastTheMostIsRefused()
	{
		using (GameSession game = Enter("11000001x12"))
		{
			game.Run("tap ModeBt", "wait 1", "tap Bt2", "wait 2");
			// Ten Grunts at 100 each, the price the unchecking test shows for one, make the 1000
			// below, so the eleventh tap is the refused pick.
			for (int i = 0; i < 11; i++)
				game.Run("tap InventoryKaizinCardThumbUi" + i);
			game.Run("wait 1");
			Assert.Contains("\"No more cards can be chosen.\"", game.Show());
			game.Run("tap MsgPopUpUi", "wait 1", "tap ConfirmBt", "wait 1");
			Assert.Contains("\"Sell for 1000 money?\"", game.Show());
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void UncheckingACardAfterAReSortTakesOutThatCard()
	{
		using (GameSession game = Enter("11000001,15000001"))
		{
			game.Run("tap ModeBt", "wait 1", "tap Bt2", "wait 2");
			Assert.Equal(new[] { "Great Leader", "Grunt" }, Names(game.Show()));
			// Sort 5 reverses the order while both cards stay picked, so thumbnail 1 now holds
			// Great Leader and unchecking it must drop that card, leaving Grunt's 100.
			game.Run("tap InventoryKaizinCardThumbUi0", "tap InventoryKaizinCardThumbUi1", "tap SortContentsUi5", "wait 1");
			Assert.Equal(new[] { "Grunt", "Great Leader" }, Names(game.Show()));
			game.Run("tap InventoryKaizinCardThumbUi1", "tap ConfirmBt", "wait 1");
			Assert.Contains("Sell for 100 money?", game.Show());
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void EachSortReordersTheCards()
	{
		using (GameSession game = Enter("12000001@3000,11000001,15000001,13000002"))
		{
			Assert.Equal(new[] { "Shadow Fox", "Great Leader", "Grunt", "Mole Driller" }, Names(game.Show()));
			game.Run("tap SortContentsUi2", "wait 1");
			Assert.Equal(new[] { "Mole Driller", "Shadow Fox", "Great Leader", "Grunt" }, Names(game.Show()));
			game.Run("tap SortContentsUi4", "wait 1");
			Assert.Equal(new[] { "Great Leader", "Shadow Fox", "Mole Driller", "Grunt" }, Names(game.Show()));
			game.Run("tap SortContentsUi6", "wait 1");
			// Sorts 6 and 8 keep the order that sort 4 gave, and sort 3 brings back the opening
			// order.
			Assert.Equal(new[] { "Great Leader", "Shadow Fox", "Mole Driller", "Grunt" }, Names(game.Show()));
			game.Run("tap SortContentsUi8", "wait 1");
			Assert.Equal(new[] { "Great Leader", "Shadow Fox", "Mole Driller", "Grunt" }, Names(game.Show()));
			game.Run("tap SortContentsUi3", "wait 1");
			Assert.Equal(new[] { "Shadow Fox", "Great Leader", "Grunt", "Mole Driller" }, Names(game.Show()));
			Assert.Empty(game._errors);
		}
	}

	// The guts order puts the lowest first; sell mode then moves the deck's cards to the end
	[Fact]
	public void TheGutsOrderIsLowestFirstAndSellModePutsTheDeckLast()
	{
		using (GameSession game = Enter("11000001e,15000001,12000001"))
		{
			game.Run("tap SortContentsUi7", "wait 1");
			Assert.Equal(new[] { "Grunt", "Mole Driller", "Great Leader" }, Names(game.Show()));
			game.Run("tap ModeBt", "wait 1", "tap Bt2", "wait 2");
			// Grunt, first by guts, moves to the end once sell mode opens because it is the deck's
			// card.
			Assert.Equal(new[] { "Mole Driller", "Great Leader", "Grunt" }, Names(game.Show()));
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void BreakDownTurnsTheCardsIntoItems()
	{
		using (GameSession game = Enter("11000001x2,12000001"))
		{
			// Bt3 in the mode choice is break-down mode.
			game.Run("tap ModeBt", "wait 1", "tap Bt3", "wait 2");
			Assert.Contains("\"Break-down mode\"", game.Show());
			game.Run("tap InventoryKaizinCardThumbUi0", "tap InventoryKaizinCardThumbUi1", "tap InventoryKaizinCardThumbUi2", "tap ConfirmBt", "wait 1");
			Assert.Contains("\"Break down 3 cards?\"", game.Show());
			game.Run("tap ConfirmBt", "wait 2");
			string screen = game.Show();
			Assert.Contains("[BreakDownResultPopUpUi]", screen);
			Assert.Contains("\"Card shard x4\"", screen);
			Assert.Empty(GetPlayer(game)._kaizinCards);
			// The three broken-down cards give 4 of normal item 3, the "Card shard x4" shown.
			Assert.Equal(4, GetPlayer(game)._normalItems[3]);
			Assert.Contains("\"0/100\"", screen);
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void APartsCardIsPutOnACardInADeckAndTakenOff()
	{
		using (GameSession game = Enter("11000001e,12000001", "20000001,21000001"))
		{
			game.Run("tap PartsCardTabBt", "wait 2");
			string screen = game.Show();
			Assert.Contains("[Inventory_PartsCardUi]", screen);
			Assert.Contains("\"Steel Plate\"", screen);
			Assert.Contains("\"Iron Claw\"", screen);

			game.Run("tap InventoryPartsCardThumbUi1", "wait 1");
			Assert.Contains("\"Equip\"", game.Show());
			game.Run("tap Bt1", "wait 2");
			// Parts card number 3 is now worn by kaizin card number 1, and the list marks it with
			// "E".
			Assert.Equal(1L, GetPlayer(game)._partsCardWearers[3]);
			Assert.Contains("\"E\"", game.Show());

			// Bt2 on a worn parts card is refused with the same message as a card in a deck.
			game.Run("tap InventoryPartsCardThumbUi1", "wait 1", "tap Bt2", "wait 1");
			Assert.Contains("\"A card that is in a deck or locked cannot be sold.\"", game.Show());
			game.Run("tap MsgPopUpUi", "wait 1", "tap InventoryPartsCardThumbUi1", "wait 1");
			Assert.Contains("\"Unequip\"", game.Show());
			game.Run("tap Bt1", "wait 2");
			// Unequipping empties the wearers map and removes the "E" mark.
			Assert.Empty(GetPlayer(game)._partsCardWearers);
			Assert.DoesNotContain("\"E\"", game.Show());
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void AWonPartsCardShowsInItsRewardPopup()
	{
		using (GameSession game = Enter("11000001"))
		{
			PopUpUiData popUpUiData = new PartsCardRewardUiData(UiId.PopUpUi_PartsCardReward, new CardDataCv(CardType.PartsCard, 20000002, true));
			// The reward pop-up is queued straight through the event manager, with no battle, to
			// check only how it draws the parts card and closes on a tap.
			CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(popUpUiData));
			game.Run("wait 1");
			string screen = game.Show();
			Assert.Contains("[PartsCardRewardPopUpUi]", screen);
			Assert.Contains("\"Drill Arm\"", screen);
			Assert.Contains("\"ATK 45 DEF 5 BC 0\"", screen);
			game.Run("tap PartsCardRewardPopUpUi", "wait 1");
			Assert.DoesNotContain("[PartsCardRewardPopUpUi]", game.Show());
			Assert.Empty(game._errors);
		}
	}
}
