using System.Collections.Generic;
using System.Linq;
using Xunit;

// The raids: a room joined from the mission's raid list and fought, a raid boss met in a mission, a room's raiders
// (the raid boss: enemy 90000002 with 3000 guts at most, RaidEndpoints)
[Collection("Engine")]
public class RaidTest
{
	// In mission 1102001 (its raid at conquest 6) from the mission select, with a deck of 341 guts
	static GameServer.Player InMission(GameSession game)
	{
		GameServer.Player player = MissionTest.LoggedIn(game);
		AcdBattleTest.EquipDeck(game, player, "15000001e,14000001e,13000001e");
		game.Run("tap BackBt", "wait 1", "tap MissionTabBt", "wait 2", "tap Area1", "wait 1", "tap Stage1102", "wait 1", "tap Mission1102001", "wait 1", "tap ModeBt0", "wait 3");
		return player;
	}

	// A room found by another player, its boss with hp guts left
	static GameServer.RaidRoom OpenRoom(GameSession game, string finder, int hp)
	{
		GameServer.Account account = game._server._state.AddAccount(0, 4, finder, null, "", 0);
		GameServer.Player player = game._server._state._players[account._playerId];
		player._name = finder;
		return game._server._raidEndpoints.OpenRoom(player, hp);
	}

	// The lever, pull by pull, until the result shows; then the result closes and the battle is left
	static string Fight(GameSession game)
	{
		for (int i = 0; i < 30 && !game.Show().Contains("[BattleResultPopUpUi]"); i++)
			game.Run("tap LeverBt", "wait 2");
		string screen = game.Show();
		game.Run("tap BattleResultPopUpUi", "wait 1", "tap BattleResultPopUpUi", "wait 3");
		return screen;
	}

	[Fact]
	public void ARoomOfTheMissionsRaidListIsJoinedFoughtAndCheckedOut()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = InMission(game);
			GameServer.RaidRoom room = OpenRoom(game, "Lee", 800);
			game.Run("tap RaidListBt", "wait 2");
			string screen = game.Show();
			Assert.Contains("\"Lee\"", screen);
			Assert.Contains("\"800/3000\"", screen);

			game.Run("tap JoinBt", "wait 3");
			screen = game.Show();
			Assert.Contains("[Battle_RaidBattleUi]", screen);
			Assert.Contains("\"Guts 800/3000\"", screen);
			Assert.Equal(4, player._battleEnergy);

			screen = Fight(game);
			Assert.True(screen.Contains("\"You won!\""), screen + string.Join("\n", game._errors));
			// the boss's 800 guts fell on the server, and are the money that the checkout gave
			Assert.Equal(0, room._curGuts);
			Assert.Equal(1, room._closeReason);
			Assert.Contains("\"The raid gave 800 money and 0 exp.\"", screen);
			Assert.Equal(800, player._money);
			Assert.Equal(800, room._records.Single(r => r.playerId == player._playerId).dmg);
			Assert.Contains("[MissionUi]", game.Show());
			Assert.Empty(game._errors);
		}
	}

	// The conquest value reaching the mission's raid (three searches: 2 each) meets its boss; a boss left alive
	// opens a raid room for the others
	[Fact]
	public void ARaidBossMetInAMissionIsFoughtAndTheResultGoesBackToTheMission()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = InMission(game);
			for (int i = 0; i < 3; i++) {
				ClCvEventMgr.SendResGetInfoEvent_ConquestMachUi(new ClCvEventMgr.ResGetInfoEvent_ConquestMachUiArgs(3, new List<int>(), 1102001));
				game.Run("tap SpinBt", "wait 3");
			}
			string screen = game.Show();
			Assert.Contains("[Battle_RaidBattleUi]", screen);
			Assert.Contains("\"Guts 3000/3000\"", screen);
			Assert.True(player._inRailBattle);

			// the plain attack only: the boss heals from its sixth turn on, and a draw's recoveries could outlast the pulls
			AcdBattleTest.DrawPlainAttacks(SceneId.RaidBattleScene);
			screen = Fight(game);
			Assert.False(player._inRailBattle);
			GameServer.RaidRoom room = game._server._state._raidRooms.Values.SingleOrDefault();
			int dmg = 3000 - ((room != null) ? room._curGuts : 0);
			Assert.Equal(dmg, player._money);
			Assert.Contains("\"The raid gave " + dmg + " money and 0 exp.\"", screen);
			Assert.Equal(room != null, screen.Contains("\"You lost.\""));
			screen = game.Show();
			Assert.Contains("[MissionUi]", screen);
			Assert.Contains("\"Conquest 6/15\"", screen);
			Assert.Empty(game._errors);
		}
	}

	// A room that filled, or closed, after the list showed it is not joined, nor any without battle energy: the
	// message, no battle energy spent
	[Fact]
	public void AFullOrClosedRoomOrOneWithoutBattleEnergyIsNotJoined()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = InMission(game);
			GameServer.RaidRoom room = OpenRoom(game, "Lee", 2000);
			game.Run("tap RaidListBt", "wait 2");
			room._maxRaiders = 1;
			game.Run("tap JoinBt", "wait 2");
			Assert.Contains("\"This raid room is full.\"", game.Show());

			game.Run("tap MsgPopUpUi", "wait 1");
			room._maxRaiders = 4;
			room._closeReason = 1;
			game.Run("tap JoinBt", "wait 2");
			Assert.Contains("\"This raid is over.\"", game.Show());

			// without battle energy the client asks for nothing
			game.Run("tap MsgPopUpUi", "wait 1");
			room._closeReason = -1;
			ClCvCommonInterface.Instance._clCtrl._clientLogic._player.ConsumeBattleEnergy(5);
			game.Run("tap JoinBt", "wait 2");
			Assert.Contains("\"You have no battle energy left.\"", game.Show());
			Assert.Equal(5, player._battleEnergy);
			Assert.Single(room._records);
			Assert.Empty(game._errors);
		}
	}

	// A boss that healed above its guts at the join has taken no damage: the retreat's checkout reports 0, not less
	[Fact]
	public void TheDamageOfARaidBattleIsNeverBelowZero()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = InMission(game);
			GameServer.RaidRoom room = OpenRoom(game, "Lee", 2000);
			game.Run("tap RaidListBt", "wait 2", "tap JoinBt", "wait 3");
			RaidBattleScene scene = (RaidBattleScene)ClCvCommonInterface.Instance._clCtrl._clientLogic.GetScene(SceneId.RaidBattleScene);
			scene._opponentKaizinCardDeck.RecoverGutsByRatio(1f);

			game.Run("tap MenuExitBt", "wait 3");
			Assert.Equal(2000, room._curGuts);
			Assert.Equal(0, player._money);
			Assert.Contains("[MissionUi]", game.Show());
			Assert.Empty(game._errors);
		}
	}

	// The collection event doubles the raid attack of its card group (LiveEventDb: group 1, card 15000001); other
	// cards keep theirs
	[Fact]
	public void ALiveEventMultipliesTheRaidAttackOfItsCardGroup()
	{
		using (GameSession game = new GameSession(o => o._liveEvents.Add(1)))
		{
			InMission(game);
			OpenRoom(game, "Lee", 2000);
			game.Run("tap RaidListBt", "wait 2", "tap JoinBt", "wait 3");
			RaidBattleScene scene = (RaidBattleScene)ClCvCommonInterface.Instance._clCtrl._clientLogic.GetScene(SceneId.RaidBattleScene);
			Dictionary<int, BattleKaizinCardData> cards = scene._battleData._userBattleKaizinCardDataList.ToDictionary(c => c._id);
			Assert.Equal(2 * KaizinCardDbMgr.GetAttackPower(15000001, 0, 0), cards[15000001]._attackPower);
			Assert.Equal(KaizinCardDbMgr.GetAttackPower(14000001, 0, 0), cards[14000001]._attackPower);
			Assert.Empty(game._errors);
		}
	}

	// A room's raiders, from the raid scene: by damage, five a page
	[Fact]
	public void TheRaidersOfARoomAreListedByDamageFiveAPage()
	{
		using (GameSession game = new GameSession())
		{
			MissionTest.LoggedIn(game);
			GameServer.RaidRoom room = OpenRoom(game, "Lee", 2900);
			// six more raiders, each a battle of i x 10 damage
			room._maxRaiders = 7;
			for (int i = 1; i <= 6; i++) {
				GameServer.Account account = game._server._state.AddAccount(0, 4, "raider" + i, null, "", 0);
				game._server._state._players[account._playerId]._name = "Raider" + i;
				string path = "/players/" + account._playerId + "/raidRooms/" + room._roomId;
				Assert.Equal(0, game._server._raidEndpoints.Enter(path + "/enter3", "{}").error);
				game._server._raidEndpoints.Checkout(path + "/checkout", "{\"dmg\":" + (i * 10) + "}");
			}
			game.Run("tap BackBt", "wait 1", "tap MissionTabBt", "wait 2", "tap RaidBt", "wait 2", "tap RaiderBt", "wait 2");
			string screen = game.Show();
			Assert.Contains("\"1/2\"", screen);
			string[] names = { "Lee", "Raider6", "Raider5", "Raider4", "Raider3" };
			Assert.Equal(names, names.OrderBy(n => screen.IndexOf("\"" + n + "\"")).ToArray());
			Assert.Contains("\"Damage: 100\"", screen);
			Assert.DoesNotContain("\"Raider2\"", screen);

			game.Run("tap NextPageBt", "wait 1");
			screen = game.Show();
			Assert.Contains("\"2/2\"", screen);
			Assert.Contains("\"Raider1\"", screen);
			Assert.DoesNotContain("\"Raider3\"", screen);

			game.Run("tap BackBt", "wait 2");
			Assert.Contains("[RaidSceneUi]", game.Show());
			Assert.Empty(game._errors);
		}
	}
}
