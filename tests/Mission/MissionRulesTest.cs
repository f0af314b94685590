/*
 * Checks the rules behind the slot missions. Most tests log in through a GameSession and use
 * MissionTest to spin mission 1101001 or 1101002 with fixed reel stops. They then read the answers
 * of the client events and the server's player state. One test calls the pattern lookup directly,
 * and one calls the server's giveReward endpoint on a bare ServerState. The rules covered are the
 * matched pattern, the ceiling counters, the maximum mode's combo payout, clear items on the third
 * repeat, DNA codes, and the energy the server takes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

// The rules that the mission's jobs rest on: the pattern that reel stops make, the ceiling counters, the maximum mode,
// the result's clear items, and the energy that the server takes
[Collection("Engine")]
public class MissionRulesTest
{
	/// <summary>
	/// Builds the input that GetMatchedSlotPatternId takes: one list of reel stops for each of the
	/// top, centre and bottom lines.
	/// </summary>
	static Dictionary<SlotMatchLineType, List<int>> Stops(int[] top, int[] centre, int[] bottom)
	{
		Dictionary<SlotMatchLineType, List<int>> stops = new Dictionary<SlotMatchLineType, List<int>>();
		stops[SlotMatchLineType.Top] = new List<int>(top);
		stops[SlotMatchLineType.Center] = new List<int>(centre);
		stops[SlotMatchLineType.Bottom] = new List<int>(bottom);
		return stops;
	}

	[Fact]
	public void TheMostMatchingStopsOfALineMakeThePattern()
	{
		using (GameSession game = new GameSession())
		{
			SlotMatchLineType line;
			CmSlotPatternDbMgr db = CmSlotPatternDbMgr.Instance;
			// Centre 1,1,5 has two equal stops and no other line has any, giving pattern 4 on
			// Center. Next, bottom 1,1,1 has three against top's two, giving pattern 3 on Bottom.
			// Last, no line repeats a stop, giving pattern 1 with line Invalid.
			Assert.Equal(4, db.GetMatchedSlotPatternId(0, Stops(new[] { 1, 2, 4 }, new[] { 1, 1, 5 }, new[] { 4, 2, 1 }), out line, 3));
			Assert.Equal(SlotMatchLineType.Center, line);
			Assert.Equal(3, db.GetMatchedSlotPatternId(0, Stops(new[] { 1, 1, 5 }, new[] { 2, 4, 5 }, new[] { 1, 1, 1 }), out line, 3));
			Assert.Equal(SlotMatchLineType.Bottom, line);
			Assert.Equal(1, db.GetMatchedSlotPatternId(0, Stops(new[] { 1, 2, 4 }, new[] { 2, 4, 5 }, new[] { 4, 5, 1 }), out line, 3));
			Assert.Equal(SlotMatchLineType.Invalid, line);
			Assert.Equal(CmSlotPattern.ThreeSleep, CmSlotPatternDbMgr.GetCmSlotPattern(7));
		}
	}

	[Fact]
	public void ACeilingCounterCountsTheSpinsSinceItsPatternCame()
	{
		using (GameSession game = new GameSession())
		{
			MissionTest.LoggedIn(game);
			MissionTest.Enter(game, 1101001, 0);
			// Two spins of 2,4,5 and one of 1,1,1 make three counted spins, so a counter whose
			// pattern never came reads 3.
			MissionTest.Spin(game, 1101001, 2, 4, 5);
			MissionTest.Spin(game, 1101001, 2, 4, 5);
			MissionTest.Spin(game, 1101001, 1, 1, 1);
			ClCvEventMgr.ResGetInfoEvent_ConquestMachUiArgs info = null;
			// The test reads info straight after the send, with no wait in between.
			ClCvEventMgr.SendReqGetInfoEvent_ConquestMachUi(e => info = (ClCvEventMgr.ResGetInfoEvent_ConquestMachUiArgs)e);
			// THREE_SEARCH came last; the others have not come in three spins
			Assert.Equal(new List<int> { 0, 3, 3, 3 }, info._cmCelingCountList);
		}
	}

	[Fact]
	public void TheMaximumModeCarriesOnWithBonusesAndPaysItsCoinsAgainByCombo()
	{
		using (GameSession game = new GameSession())
		{
			MissionTest.LoggedIn(game);
			MissionTest.Enter(game, 1101002, 0);
			ClCvEventMgr.ResCmResultDataCvEventArgs spin = null;
			// Spins 7,7,7 up to 40 times until a spin reports the maximum mode. Every spin on the
			// way must have won a DNA code as its conquest event.
			for (int i = 0; i < 40 && (spin == null || !spin._isMaximumMode); i++) {
				spin = MissionTest.Spin(game, 1101002, 7, 7, 7);
				Assert.IsType<DnaCodeGetCvData>(((CmResultDataCv)spin._smResultDataCv)._conquestEventCvData);
			}
			Assert.True(spin._isMaximumMode);
			// The spin that enters the mode has combo 0. The coin count taken here is the base for
			// the mode's gains.
			Assert.Equal(0, spin._maximumModeComboCount);
			long coin = MissionTest.Coin(game, 1101002);

			// Two more bonuses, without the spins' cost: combo 2, 30 coins won in the mode
			spin = MissionTest.Spin(game, 1101002, 7, 7, 7);
			spin = MissionTest.Spin(game, 1101002, 7, 7, 7);
			Assert.Equal(2, spin._maximumModeComboCount);
			// The two bonus spins add 10 coins each to the balance: coin + 20.
			Assert.Equal(coin + 20, MissionTest.Coin(game, 1101002));

			// A miss ends it: the mode's coins again, once (combo - 1)
			spin = MissionTest.Spin(game, 1101002, 2, 4, 5);
			// The miss at combo 2 pays the mode's 30 coins (2 - 1) = 1 time, so the balance is
			// coin + 20 + 30.
			Assert.False(spin._isMaximumMode);
			Assert.Equal(coin + 20 + 30, MissionTest.Coin(game, 1101002));
		}
	}

	[Fact]
	public void TheClearItemsComeWithTheLastOfTheMissionsRepeats()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = MissionTest.LoggedIn(game);
			// Three plays of mission 1101002, each with six 1,1,1 spins and then an exit with a
			// clear. Only the third play's result carries clear items.
			for (int repeat = 1; repeat <= 3; repeat++) {
				MissionTest.Enter(game, 1101002, 0);
				for (int i = 0; i < 6; i++) {
					MissionTest.Spin(game, 1101002, 1, 1, 1);
				}
				ClCvEventMgr.ResCaledMissionAcquiredItemEventArgs result = null;
				ClCvEventMgr.SendReqCaledMissionAcquiredItemEvent(e => result = (ClCvEventMgr.ResCaledMissionAcquiredItemEventArgs)e);
				Assert.Equal(repeat == 3 ? 2 : 0, result._missionAcquiredItemCvData._clearItem.Count);
				// 10 coins, 6 spins of 1, 6 finds of 3: 22 coins at 10 money each
				Assert.Equal(220, (long)result._missionAcquiredItemCvData._money);
				// Sends the computed items with a clear. The wait lets the exit finish before the
				// next Enter.
				ClCvEventMgr.SendReqExitMissionEvent(new ClCvEventMgr.ReqExitMissionEventArgs(true, result._missionAcquiredItemCvData), null);
				game.Run("wait 1");
			}
			// The repeats are counted on the first mission of the first stage of area 1. Normal
			// item 1 holds 2, the count of the third play's clear items.
			Assert.Equal(3, player._areas[1].stages[0].missions[0].repeat);
			Assert.Equal(2, player._normalItems[1]);
			Assert.Equal(12, GameServer.MissionEndpoints.GetEnergy(player));
		}
	}

	// A DNA code won is told the server as its set's item and its number in the set: the player's DNA set holds it
	[Fact]
	public void DnaCodesWonReachThePlayersDnaSets()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = MissionTest.LoggedIn(game);
			MissionTest.Enter(game, 1101002, 0);
			ClCvEventMgr.ResCmResultDataCvEventArgs spin = MissionTest.Spin(game, 1101002, 7, 7, 7);
			// The code id comes from the spin's own conquest event, so the assertions hold
			// whichever code was drawn.
			int dnaCodeDbId = ((DnaCodeGetCvData)((CmResultDataCv)spin._smResultDataCv)._conquestEventCvData)._dnaCodeDbId;
			ClCvEventMgr.ResCaledMissionAcquiredItemEventArgs result = null;
			ClCvEventMgr.SendReqCaledMissionAcquiredItemEvent(e => result = (ClCvEventMgr.ResCaledMissionAcquiredItemEventArgs)e);
			ClCvEventMgr.SendReqExitMissionEvent(new ClCvEventMgr.ReqExitMissionEventArgs(true, result._missionAcquiredItemCvData), e => { });
			game.Run("wait 1");
			// codes 1-6 are set 1's (item 30000001) pieces 0-5
			List<int> pieces = player._home._dnaSets[30000001].pieces;
			// Code n sits at piece n - 1. A sum of 1 shows that no other piece was set.
			Assert.Equal(1, pieces[dnaCodeDbId - 1]);
			Assert.Equal(1, pieces.Sum());
		}
	}

	[Fact]
	public void TheServerTakesEnergyButNeverGivesItToTheClient()
	{
		GameServer.ServerState state = new GameServer.ServerState(new GameServer.ServerOptions());
		// A bare account on the server state, made without a session and with a null uuid and
		// password.
		GameServer.Account account = state.AddAccount(0, 4, "kim", null, null, 0);
		GameServer.MissionEndpoints endpoints = new GameServer.MissionEndpoints(state, null);
		string path = "/players/" + account._playerId + "/giveReward";
		// A positive energy is refused. Taking 5 leaves 25, so the account holds 30, and -31 asks
		// for more than that and is refused too. Each call carries a different tx number.
		Assert.Throws<InvalidOperationException>(() => endpoints.GiveReward(path, "{\"tx\":1,\"energy\":5}"));
		Assert.Throws<InvalidOperationException>(() => endpoints.GiveReward(path, "{\"tx\":2,\"energy\":-31}"));
		Assert.Equal(25, endpoints.GiveReward(path, "{\"tx\":3,\"energy\":-5}").energy.now);
	}

	[Fact]
	public void AMissionLeftWithoutAClearGivesNothing()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = MissionTest.LoggedIn(game);
			MissionTest.Enter(game, 1101001, 0);
			MissionTest.Spin(game, 1101001, 1, 1, 1);
			// exit starts non-null, so Assert.Null below shows that the callback ran and passed
			// null for an exit without a clear.
			ClCvEventMgr.ResExitMissionEventArgs exit = new ClCvEventMgr.ResExitMissionEventArgs(0);
			ClCvEventMgr.SendReqExitMissionEvent(new ClCvEventMgr.ReqExitMissionEventArgs(false, null), e => exit = (ClCvEventMgr.ResExitMissionEventArgs)e);
			game.Run("wait 1");
			Assert.Null(exit);
			// Leaving without a clear resets the player's mission to -1 and records no cards and
			// no area progress.
			Assert.Equal(-1, player._missionId);
			Assert.Empty(player._kaizinCards);
			Assert.Empty(player._areas);
		}
	}
}
