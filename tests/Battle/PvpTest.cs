using System.Linq;
using Xunit;

// The PvP battles: the DNA strike that Home's DNA panel leads to, and the ranking battle, against the game server
// stand-in's other players
[Collection("Engine")]
public class PvpTest
{
	// Another player of the server, with a deck and a DNA piece
	static GameServer.Player AddOpponent(GameSession game, string name, string cards, int pieceNo)
	{
		GameServer.Account account = game._server._state.AddAccount(0, 3, "fb-" + name.ToLower(), null, name + "s-phone", 0);
		GameServer.Player player = game._server._state._players[account._playerId];
		player._name = name;
		new GameServer.InventoryEndpoints(game._server._state).AddKaizinCards(player, cards);
		game._server._homeEndpoints.AddDnaPiece(player, 30000001, pieceNo, 1);
		return player;
	}

	[Fact]
	public void ADnaPieceLeadsToItsHoldersAndAWonStrikeTakesThePieceAndCompletesTheSet()
	{
		using (GameSession game = new GameSession())
		{
			// Bob, the first account, is not the tutorial's opponent (player 1): the targets show his name
			GameServer.Player bob = AddOpponent(game, "Bob", "11000001e", 3);
			GameServer.Player alice = HomeTest.AddPlayer(game, "Alice");
			alice._lv = 4;
			foreach (int pieceNo in new[] { 0, 1, 2, 4, 5 })
				game._server._homeEndpoints.AddDnaPiece(alice, 30000001, pieceNo, 1);
			HomeTest.LogInToHome(game);
			// 130 attack and the costume's 120, at the cost of 20 that level 4 allows: Bob's 25 guts and 90 costume defence fall
			// at once
			AcdBattleTest.EquipDeck(game, alice, "14000001e");

			game.Run("tap BackBt", "wait 1", "tap DnaCodeBt3", "wait 2");
			Assert.Contains("\"Bob\"", HomeTest.Block(game.Show(), "StrikeTarget0"));
			game.Run("tap StrikeTarget0", "wait 2");
			string popUp = HomeTest.Block(game.Show(), "StrikeConfirmUi");
			Assert.Contains("\"Bob\"", popUp);
			Assert.Contains("\"" + CapDbMgr.GetCap("dna_code_name_1") + "\"", popUp);

			game.Run("tap ConfirmBt", "wait 2");
			Assert.Contains("[Battle_PvpBattleUi]", game.Show());
			Assert.Equal(4, alice._battleEnergy);

			// one pull: at least half of 250 damage ends it; the result, then the win effect
			game.Run("tap LeverBt", "wait 8");
			Assert.Contains("\"10\"", HomeTest.Block(game.Show(), "PvpBattleResultPopUpUi"));
			game.Run("tap PvpBattleResultPopUpUi");
			Assert.Contains("[PvpBattleResultSfxPopUpUi]", game.Show());
			game.Run("wait 3");
			// the piece completed Alice's set: the page says so and opens the set's pop-up
			Assert.Contains("\"" + CapDbMgr.GetCap("strike_win_complete", "Bob") + "\"", HomeTest.Block(game.Show(), "Pvp_DnaPvpPageUi"));
			Assert.Contains("[DnaCompletePopUpUi]", game.Show());
			// the piece moved from Bob to Alice, and the set that it completed went into her gift box
			Assert.All(alice._home._dnaSets[30000001].pieces, count => Assert.Equal(0, count));
			Assert.Equal(30000001, alice._home._gifts.Last().rewards[0].id);
			Assert.Equal(0, bob._home._dnaSets[30000001].pieces[3]);
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void WithoutBattleEnergyOrOverTheDeckCostNoStrikeBegins()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player alice = HomeTest.AddPlayer(game, "Alice");
			alice._battleEnergy = 0;
			game._server._homeEndpoints.AddDnaPiece(alice, 30000001, 0, 1);
			AddOpponent(game, "Bob", "11000001e", 3);
			HomeTest.LogInToHome(game);
			AcdBattleTest.EquipDeck(game, alice, "11000001e");

			game.Run("tap BackBt", "wait 1", "tap DnaCodeBt3", "wait 2", "tap StrikeTarget0", "wait 2", "tap ConfirmBt", "wait 2");
			Assert.Contains(CapDbMgr.GetCap("not_enough_battle_energy"), HomeTest.Block(game.Show(), "MsgPopUpUi"));
			Assert.Null(HomeTest.Block(game.Show(), "StrikeConfirmUi"));
			Assert.Equal(UiId.Pvp_DnaPvpPageUi, ClCvCommonInterface._rootUiCtrl._curSceneUiId);

			// 5 + 20 cost is over level 1's 10: the deck is not sent
			AcdBattleTest.EquipDeck(game, alice, "14000001e");
			game.Run("tap MsgPopUpUi", "wait 1", "tap StrikeTarget0", "wait 2", "tap ConfirmBt", "wait 2");
			Assert.Contains(CapDbMgr.GetCap("exceed_deck_cost"), HomeTest.Block(game.Show(), "MsgPopUpUi"));
			Assert.Null(HomeTest.Block(game.Show(), "StrikeConfirmUi"));
		}
	}

	// The ranking page: the world board around the player, paged up, and the group board (the players whose leader
	// is of the player's type); its ranking battle, won then left (a loss): the rank points with the straight wins'
	// bonus, the step reward passed and the next step
	[Fact]
	public void TheRankingPageShowsTheBoardsAndARankingBattleIsWonThenLost()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player alice = HomeTest.AddPlayer(game, "Alice");
			alice._lv = 4;
			alice._pvp._rankPnt = 25;
			alice._pvp._straightWins = 2;
			AddOpponent(game, "Bob", "11000001e", 3)._pvp._rankPnt = 20;
			for (int i = 0; i < 12; i++) {
				GameServer.Player other = AddOpponent(game, "P" + i, "11000001e", 0);
				other._pvp._rankPnt = 100 + i;
				other._leaderId = (i < 6) ? 2 : 1;
			}
			HomeTest.LogInToHome(game);
			AcdBattleTest.EquipDeck(game, alice, "14000001e");

			game.Run("tap BackBt", "wait 1", "tap StrikeBt", "wait 2", "tap RankingBt", "wait 2");
			// Alice is 13th of 14: the page from rank 8 (P4) to Bob
			string board = game.Show();
			Assert.Contains("\"P4\"", board);
			Assert.Contains("\"13\"", board);
			Assert.DoesNotContain("\"P5\"", board);
			game.Run("tap PrevPageBt", "wait 1");
			Assert.Contains("\"P11\"", game.Show());
			Assert.DoesNotContain("\"Alice\"", game.Show());
			game.Run("tap GroupRankingBt", "wait 1");
			Assert.Contains("\"Alice\"", game.Show());
			Assert.DoesNotContain("\"P0\"", game.Show());

			// Bob's points are the nearest; a win: 10 + 2 for each of the 2 straight wins, 39 points, past the step of 30
			game.Run("tap RankingBattleBt", "wait 2", "tap LeverBt", "wait 3", "tap PvpRankingBattleResultUi");
			string result = HomeTest.Block(game.Show(), "PvpRankingBattleResultUi");
			Assert.Contains("\"14\"", result);
			Assert.Contains("\"39\"", result);
			Assert.Contains("\"60\"", result);
			Assert.Contains("\"1000\"", game.Show());
			// the step's 500, and the coins that the battle took
			Assert.Equal(500 + ((BattleScene)ClCvCommonInterface.Instance._clCtrl._clientLogic.GetScene(SceneId.PvpBattleScene))._battleRewardData._coin, alice._money);
			game.Run("wait 1", "tap PvpRankingBattleResultUi", "wait 3");
			Assert.Equal(3, alice._pvp._straightWins);

			game.Run("tap RankingBattleBt", "wait 2", "tap MenuExitBt", "wait 2");
			Assert.Equal(0, alice._pvp._straightWins);
			Assert.Equal(39, alice._pvp._rankPnt);
			Assert.Equal(3, alice._battleEnergy);
			Assert.Equal(UiId.Pvp_RankingListPageUi, ClCvCommonInterface._rootUiCtrl._curSceneUiId);
			Assert.Empty(game._errors);
		}
	}

	// Paged up, the group board shows the block that ends just above the shown one: from rank 35, ranks 15 to 34
	[Fact]
	public void TheGroupBoardPagedUpShowsTheRankJustAbove()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player alice = HomeTest.AddPlayer(game, "Alice");
			for (int i = 0; i < 44; i++) {
				AddOpponent(game, "P" + i, "11000001e", 0)._pvp._rankPnt = 100 + i;
			}
			HomeTest.LogInToHome(game);

			game.Run("tap BackBt", "wait 1", "tap StrikeBt", "wait 2", "tap RankingBt", "wait 2", "tap GroupRankingBt", "wait 1");
			Assert.Contains("\"Alice\"", game.Show());
			Assert.DoesNotContain("\"P10\"", game.Show());
			game.Run("tap PrevPageBt", "wait 1");
			Assert.Contains("\"P10\"", game.Show());
			Assert.Contains("\"P29\"", game.Show());
			Assert.DoesNotContain("\"P30\"", game.Show());
		}
	}

	// A ranking battle won at a hundred straight wins, a streak that the effect has no digits for: the result closes
	// and the battle ends on the ranking page
	[Fact]
	public void AWinAtAHundredStraightWinsEndsTheBattle()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player alice = HomeTest.AddPlayer(game, "Alice");
			alice._lv = 4;
			alice._pvp._straightWins = 99;
			AddOpponent(game, "Bob", "11000001e", 3);
			HomeTest.LogInToHome(game);
			AcdBattleTest.EquipDeck(game, alice, "14000001e");

			game.Run("tap BackBt", "wait 1", "tap StrikeBt", "wait 2", "tap RankingBt", "wait 2");
			game.Run("tap RankingBattleBt", "wait 2", "tap LeverBt", "wait 3", "tap PvpRankingBattleResultUi", "wait 1",
				"tap PvpRankingBattleResultUi", "wait 3");
			Assert.Equal(100, alice._pvp._straightWins);
			Assert.Equal(UiId.Pvp_RankingListPageUi, ClCvCommonInterface._rootUiCtrl._curSceneUiId);
			Assert.Empty(game._errors);
		}
	}
}
