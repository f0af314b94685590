/*
 * Opens the costume and collection reward popups directly by queueing their PopUpUiData through
 * CvEventMgr, without a screen that would normally open them. Each test reads the values the popup
 * shows with HomeTest.Block, taps it closed, and checks that it is gone with no engine errors.
 */
using System.Collections.Generic;
using Xunit;

// The costume and collection reward popups that callers open through PopUpUiManager
[Collection("Engine")]
public class RewardPopUpTest
{
	static void Open(PopUpUiData popUpUiData)
	{
		CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(popUpUiData));
	}

	[Fact]
	public void TheCollectionRewardConfirmFiresItsCallbackOnce()
	{
		using (GameSession game = new GameSession())
		{
			// Three steps let the title scene load before the popup is queued.
			game.Run("wait 3");
			int calls = 0;
			// The popup should show 30 and "Medal", and the callback counts how many times it
			// fires.
			Open(new CollectionRewardConfirmPopUpUiData(UiId.PopUpUi_CollectionRewardConfirmUi, 30, null, "Medal", () => calls++));
			game.Run("wait 2");
			string screen = game.Show();
			Assert.Contains("\"30\"", HomeTest.Block(screen, "CollectionRewardConfirmUi"));
			Assert.Contains("\"Medal\"", HomeTest.Block(screen, "CollectionRewardConfirmUi"));
			// Confirm is tapped twice. The second tap finds the popup already closed, so the count
			// must stay at 1.
			game.Run("tap ConfirmBt", "wait 1", "tap ConfirmBt", "wait 1");
			Assert.DoesNotContain("[CollectionRewardConfirmUi]", game.Show());
			Assert.Equal(1, calls);
			Assert.Empty(game._errors);
		}
	}

	// What a battle's end offers (BattleData's collection points): the points, with the running collect event's art
	[Fact]
	public void TheCollectionEventPointsShowWithTheRunningEvent()
	{
		// The session's options mark the Collect live event as running, so the popup has an event
		// whose name it can show.
		using (GameSession game = new GameSession(o => o._liveEvents.Add((int)LiveEventType.Collect)))
		{
			HomeTest.AddPlayer(game, "Alice");
			HomeTest.LogInToHome(game);
			// Back closes the daily stamp card, which would otherwise sit over the popup.
			game.Run("tap BackBt", "wait 1");
			Open(new CollectionEventItemRewardUiData(30));
			game.Run("wait 2");
			string screen = HomeTest.Block(game.Show(), "CollectionEventRewardPopUpUi");
			Assert.Contains("\"30\"", screen);
			Assert.Contains("\"" + CapDbMgr.GetCap("collection_event_name") + "\"", screen);
			game.Run("tap CollectionEventRewardPopUpUi", "wait 1");
			Assert.DoesNotContain("[CollectionEventRewardPopUpUi]", game.Show());
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void TheCostumeInfoPopUpsShowTheCostumeAsItsLeaderWearsIt()
	{
		using (GameSession game = new GameSession())
		{
			game.Run("wait 3");
			// Costume 1, which the simple popup shows as 120 and 90 and the detail popup as "ATK
			// 120 DEF 90".
			CostumeDataCv costume = new CostumeDataCv(1, false, 0, 1, 0);
			// With a single button given, that button is named Bt1.
			Open(new CostumeSimpleInfoUiData(UiId.PopUpUi_CostumeSimpleInfoUi, costume, new List<BtData> { new BtData("OK", null) }));
			game.Run("wait 2");
			string screen = HomeTest.Block(game.Show(), "CostumeSimpleInfoUi");
			Assert.Contains("\"" + CapDbMgr.GetCap("costume_name_1") + "\"", screen);
			Assert.Contains("\"120\"", screen);
			Assert.Contains("\"90\"", screen);
			game.Run("tap Bt1", "wait 1");
			Assert.DoesNotContain("[CostumeSimpleInfoUi]", game.Show());

			Open(new CostumeDetailInfoUiData(UiId.PopUpUi_CostumeDetailInfoUi, costume));
			game.Run("wait 2");
			Assert.Contains("\"ATK 120 DEF 90\"", game.Show());
			game.Run("tap CostumeDetailInfoUi", "wait 1");
			Assert.DoesNotContain("[CostumeDetailInfoUi]", game.Show());
			Assert.Empty(game._errors);
		}
	}
}
