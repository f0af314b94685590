using System.Linq;
using Xunit;

// The kaizin card views (front and back) and the deck editor, from the home screen, against the game server stand-in
[Collection("Engine")]
public class KaizinCardViewTest
{
	// A player with those cards (--kaizin-cards, --parts-cards), logged in on Home
	static GameSession Home(string cards, string partsCards = "")
	{
		GameSession game = new GameSession(o => {
			o._accounts.Add("0:kim01:pass1234:Kim");
			o._kaizinCards.Add(cards);
			o._partsCards.Add(partsCards);
		});
		InventoryTest.GetPlayer(game)._countryCode = "KR";
		game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap LiveLogInBt", "wait 1", "tap CancelBt", "wait 1",
			"type AccountIdIn kim01", "type PasswordIn pass1234", "tap LoginBt", "wait 3");
		Assert.Equal(UiId.HomeUi, ClCvCommonInterface._rootUiCtrl._curSceneUiId);
		return game;
	}

	[Fact]
	public void ACardInTheInventoryShowsInFullAndTurnsToItsBack()
	{
		using (GameSession game = Home("16000001"))
		{
			game.Run("tap InventoryTabBt", "wait 2", "tap InventoryKaizinCardThumbUi0", "wait 1");
			string screen = HomeTest.Block(game.Show(), "KaizinCardFullUi");
			Assert.Contains("\"Iron Vanguard\"", screen);
			Assert.Contains("\"70\"", screen);
			Assert.Contains("\"Cost 12\"", screen);
			game.Run("tap ShowBackBt", "wait 1");
			screen = game.Show();
			Assert.Contains("\"Last Stand\"", HomeTest.Block(screen, "KaizinCardBackUi"));
			Assert.Contains("\"Slot 1 Lv 0\"", screen);
			Assert.Contains("(tap ShowFrontBt)", HomeTest.Block(screen, "KaizinCardDetailInfoUi"));
			Assert.Empty(game._errors);
		}
	}

	// Drill Arm (ATK 45 DEF 5), put on in the parts inventory, adds to Iron Vanguard's 70/60
	[Fact]
	public void AWornPartsCardRaisesItsWearersAtkAndGuts()
	{
		using (GameSession game = Home("16000001e", "20000002"))
		{
			game.Run("tap InventoryTabBt", "wait 2", "tap PartsCardTabBt", "wait 2", "tap InventoryPartsCardThumbUi0", "wait 1", "tap Bt1", "wait 2");
			game.Run("tap KaizinCardTabBt", "wait 2", "tap InventoryKaizinCardThumbUi0", "wait 1");
			string screen = HomeTest.Block(game.Show(), "KaizinCardFullUi");
			Assert.Contains("\"115\"", screen);
			Assert.Contains("\"65\"", screen);
			Assert.Empty(game._errors);
		}
	}

	// Captions that the code builds: Mirror Guard's Counter buff, and the phone's word on a Facebook post
	[Fact]
	public void MirrorGuardsBuffAndAFacebookPostShowTheirText()
	{
		using (GameSession game = Home("16000003"))
		{
			game.Run("tap InventoryTabBt", "wait 2", "tap InventoryKaizinCardThumbUi0", "wait 1");
			Assert.Contains("\"Counter\"", HomeTest.Block(game.Show(), "KaizinCardFullUi"));
			game.Run("key escape", "wait 1", "device FacebookPostSuccess ok", "wait 1");
			Assert.Contains("\"Posted to Facebook.\"", game.Show());
			game.Run("tap MsgPopUpUi", "wait 1", "device FacebookPostFail no", "wait 1");
			Assert.Contains("\"The post to Facebook failed.\"", game.Show());
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void AWonCardShowsInItsRewardPopupWithFrontAndBack()
	{
		using (GameSession game = Home("11000001"))
		{
			// The battle that wins it is not there: its result queues the popup so (AcdBattleUiCtrl)
			game.Run("tap InventoryTabBt", "wait 2");
			PopUpUiData popUpUiData = new KaizinCardRewardUiData(UiId.PopUpUi_KaizinCardReward, new CardDataCv(CardType.KaizinCard, 16000001, true));
			CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(popUpUiData));
			game.Run("wait 1");
			string screen = HomeTest.Block(game.Show(), "KaizinCardFullUi");
			Assert.Contains("\"Iron Vanguard\"", screen);
			Assert.Contains("\"1/40\"", screen);
			Assert.Contains("\"Support\"", screen);
			Assert.DoesNotContain("[KaizinCardBackUi]", game.Show());
			game.Run("tap ShowBackBt", "wait 1");
			screen = HomeTest.Block(game.Show(), "KaizinCardBackUi");
			Assert.Contains("\"Last Stand\"", screen);
			Assert.Contains("\"Attack +30% when guts are low\"", screen);
			game.Run("tap KaizinCardRewardPopUpUi", "wait 1");
			Assert.DoesNotContain("[KaizinCardRewardPopUpUi]", game.Show());
			Assert.Empty(game._errors);
		}
	}

	// The ids of the cards in the server's deck
	static int[] Deck(GameSession game)
	{
		GameServer.Player player = InventoryTest.GetPlayer(game);
		return player._equippedKaizinCardNos.OrderBy(no => no).Select(no => player._kaizinCards[no].itemId).ToArray();
	}

	// Home, the community's help page, and the page's link to the deck editor
	static void OpenDeckEditor(GameSession game)
	{
		WebViewObject.Reset();
		game.Run("tap CommunityTabBt", "wait 2", "tap HelpBt", "wait 1", "page mission_acquired_item_cal_ui_to_edit_deck_ui", "wait 2");
		Assert.Equal(UiId.DeckManageSceneUi, ClCvCommonInterface._rootUiCtrl._curSceneUiId);
	}

	[Fact]
	public void TheDeckEditorPutsACardIntoTheDeckAndTakesOneOut()
	{
		using (GameSession game = Home("11000001e,12000001,13000001"))
		{
			OpenDeckEditor(game);
			string screen = game.Show();
			Assert.Contains("\"5/10\"", HomeTest.Block(screen, "DeckUi"));
			Assert.Contains("\"Grunt\"", HomeTest.Block(screen, "Thumb0"));
			Assert.Contains("\"Thunder Hawk\"", screen.Substring(screen.IndexOf("[UnequippedKaizinCardItemUi1]")));

			game.Run("tap UnequippedKaizinCardItemUi1", "wait 2");
			Assert.Equal(new[] { 11000001, 13000001 }, Deck(game));
			screen = game.Show();
			Assert.Contains("\"19/10\"", HomeTest.Block(screen, "DeckUi"));
			Assert.Contains("\"Thunder Hawk\"", HomeTest.Block(screen, "Thumb1"));
			// The rows clear their cards' flags; the client logic's deck, which the battles take, keeps them
			Assert.True(ClCvCommonInterface.Instance._clCtrl.IsExceededDeckCost());

			game.Run("tap EquippedKaizinCardItemUi0", "wait 2");
			Assert.Equal(new[] { 13000001 }, Deck(game));
			Assert.Contains("\"14/10\"", HomeTest.Block(game.Show(), "DeckUi"));

			game.Run("tap DeckBuffInfoTabBt", "wait 1");
			Assert.Null(HomeTest.Block(game.Show(), "DeckUi"));
			Assert.Empty(game._errors);
		}
	}

	// The deck's last card stays in it: the server refuses to take it out, with the editor's message
	[Fact]
	public void TheDeckEditorKeepsTheDecksLastCard()
	{
		using (GameSession game = Home("11000001e"))
		{
			OpenDeckEditor(game);
			game.Run("tap EquippedKaizinCardItemUi0", "wait 2");
			Assert.Equal(new[] { 11000001 }, Deck(game));
			Assert.Contains("\"A deck keeps one card at least.\"", HomeTest.Block(game.Show(), "MsgPopUpUi"));
			Assert.Empty(game._errors);
		}
	}

	// A slot's change button swaps its card for the next one tapped; a full deck takes no more
	[Fact]
	public void TheDeckEditorSwapsTheChosenSlotAndRefusesAFourthCard()
	{
		using (GameSession game = Home("11000001e,11000002e,12000001e,13000001"))
		{
			OpenDeckEditor(game);
			game.Run("tap UnequippedKaizinCardItemUi0", "wait 2");
			Assert.Contains("\"The deck is full.\"", game.Show());
			game.Run("tap MsgPopUpUi", "wait 1");

			game.Run("tap ChangeBt1", "wait 1", "tap UnequippedKaizinCardItemUi0", "wait 2");
			Assert.Equal(new[] { 11000001, 12000001, 13000001 }, Deck(game));

			// The menus show, and the back key goes Home
			Assert.Contains("(tap HomeTabBt)", game.Show());
			game.Run("key escape", "wait 2");
			Assert.Equal(UiId.HomeUi, ClCvCommonInterface._rootUiCtrl._curSceneUiId);
			Assert.Empty(game._errors);
		}
	}
}
