using Xunit;

/// <summary>
/// The notices of the start: the news ticker of the bottom menu, and the notify messages that the
/// client logic turns into pop-ups.
/// </summary>
[Collection("Engine")]
public class NoticeTest
{
	[Fact]
	public void TheTickerShowsTheScreensStringsAndNotifyMessagesOpenTheirPopUps()
	{
		using (GameSession game = new GameSession())
		{
			game.Run("wait 3");
			// The title does not show the bottom menu; the screens that have it bring it up
			ClCvCommonInterface._rootUiCtrl._bottomMenuUiCtrl.Activate();
			string screen = game.Show();
			Assert.Contains("[TickerUi]", screen);
			Assert.Contains("\"" + CapDbMgr.GetCap("ticker_title_0") + "\"", screen);
			Assert.Contains("\"" + CapDbMgr.GetCap("ticker_title_1") + "\"", screen);

			ClCvEventMgr.SendNotifyMsgEvent(new ClCvEventMgr.NotifyMsgEventArgs(NotifyMsgType.OpenNewStage, 0));
			game.Run("wait 2");
			screen = game.Show();
			Assert.Contains("[MsgPopUpUi]", screen);
			Assert.Contains(CapDbMgr.GetCap("open_new_stage"), screen);

			// A repeated battle mission gives a card, which its confirm pop-up names
			game.Run("tap MsgPopUpUi");
			ClCvEventMgr.SendNotifyMsgEvent(new ClCvEventMgr.NotifyMsgEventArgs(NotifyMsgType.CompleteBattleMissionRepeat, 10000001));
			game.Run("wait 2");
			screen = game.Show();
			Assert.DoesNotContain("[MsgPopUpUi]", screen);
			Assert.Contains("[TutorialRewardConfirmUi]", screen);
			Assert.Contains(CapDbMgr.GetCap("battle_mission_repeat_complete_reward"), screen);
			Assert.Contains(CapDbMgr.GetCap("kaizin_card_name_10000001"), screen);

			game.Run("tap ConfirmBt", "wait 1");
			Assert.DoesNotContain("[TutorialRewardConfirmUi]", game.Show());
			Assert.Empty(game._errors);
		}
	}
}
