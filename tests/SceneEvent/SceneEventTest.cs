/*
 * Drives scene events two ways: whole play-throughs in a GameSession, tapping the cover that each
 * dialogue line puts up, and direct calls to SceneEventUiNewCtrl.IsTriggered on RbSceneEvent
 * components built by the SceneEvent helper. The play-throughs check the printed screen after each
 * tap, then the controller's own state, so a line's text and whether the event is still running
 * are both pinned. One test reuses MissionTest.LoggedIn, and another plays the intro to its end so
 * that a condition waiting on it can be checked before and after.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The scene events: the intro of a new account and the first mission's tutorial, as a person plays them
[Collection("Engine")]
public class SceneEventTest
{
	[Fact]
	public void ANewAccountPlaysTheIntroALineATapThenMovesToTheCharacterSelect()
	{
		using (GameSession game = new GameSession())
		{
			// A guest login with no account goes straight into the intro, before the login screen
			// is shown.
			game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap GuestBt", "wait 2");
			string screen = game.Show();
			Assert.Contains("[SceneEventUi]", screen);
			Assert.Contains("\"Dr. Destro\"", screen);
			Assert.Contains("\"Night falls over the city. Its heroes sleep, and so does its guard.\"", screen);
			Assert.DoesNotContain("[LogInUi]", screen);

			game.Run("tap SceneEventCoverBt", "wait 1");
			Assert.Contains("\"The time has come: my empire of kaizin will take this world!\"", game.Show());
			game.Run("tap SceneEventCoverBt", "wait 1");
			screen = game.Show();
			Assert.Contains("\"Aide\"", screen);
			Assert.Contains("\"Commander, your first task is to choose the leader of the empire.\"", screen);
			// Two of the intro's three lines are done and the scene has not moved yet; only the
			// third tap ends the event.
			Assert.NotEqual(UiId.CharSelectUi, ClCvCommonInterface._rootUiCtrl._curSceneUiId);

			game.Run("tap SceneEventCoverBt", "wait 1");
			Assert.DoesNotContain("[SceneEventUi]", game.Show());
			LoginTest.AssertMovedToCharSelect(game);
		}
	}

	[Fact]
	public void TheFirstMissionsTutorialIndicatesTheSpinButtonAndItsSpinGivesTheScriptedResult()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = MissionTest.LoggedIn(game);
			// Mission 1101001 is the first mission, so entering its normal mode starts its
			// tutorial instead of the plain mission screen.
			game.Run("tap BackBt", "wait 1", "tap MissionTabBt", "wait 2", "tap Area1", "wait 1", "tap Stage1101", "wait 1", "tap Mission1101001", "wait 1", "tap ModeBt0", "wait 3");
			Assert.Contains("\"Commander Kim, this is your first mission. Each spin of the machine costs coins.\"", game.Show());

			// A tap on the spin button under a line lands on the cover: the next line, no spin
			game.Run("tap SpinBt", "wait 1", "tap SceneEventCoverBt", "wait 1");
			string screen = game.Show();
			Assert.Contains("\"Tap here: SpinBt\"", screen);
			// The controller now waits for a tap on the indicated button, which is why the cover
			// tap below changes nothing.
			Assert.True(ClCvCommonInterface._sceneEvtUiCtrl._cmdExecuteUiCtrl._isWaitCmdEndCondition_UiIndicate);

			// A tap elsewhere is ignored
			game.Run("tap SceneEventCoverBt", "wait 1");
			screen = game.Show();
			Assert.Contains("\"Tap here: SpinBt\"", screen);
			// Conquest still at 0 of 10 shows that neither earlier SpinBt tap spun the machine.
			Assert.Contains("\"Conquest 0/10\"", screen);

			game.Run("tap SpinBt", "wait 1");
			screen = game.Show();
			// The tutorial's spin gives a three-bonus that fills conquest to its 10 at once, so
			// this one spin clears the mission and ends the scene event.
			Assert.Contains("\"ThreeBonus!", screen);
			Assert.Contains("\"Conquest 10/10\"", screen);
			Assert.DoesNotContain("[SceneEventUi]", screen);
			Assert.False(ClCvCommonInterface._sceneEvtUiCtrl.IsDoingSceneEvent());
			// The DNA code that the scripted bonus gives, then the clear's result
			game.Run("tap DnaCodePopUpUi", "wait 2");
			// The result comes after the scripted DNA piece's popup
			game.Run("wait 1");
			Assert.Contains("[MissionAcquiredItemCalPopUpUi]", game.Show());
			Assert.Empty(game._errors);
		}
	}

	/// <summary>
	/// Builds a bare scene event on a new GameObject, with its main trigger and any further
	/// conditions, so IsTriggered can be called without a running game.
	/// </summary>
	static RbSceneEvent SceneEvent(SceneEventAdditonalTriggerCondition condition, int argInteger, string argString, params SceneEventMoreTriggerCondition[] more)
	{
		RbSceneEvent sceneEvent = new GameObject("SceneEvent").AddComponent<RbSceneEvent>();
		sceneEvent.triggerCondition = new SceneEventTriggerCondition { additionalCondition = condition, argInteger = argInteger, argString = argString };
		sceneEvent.moreConditionList = new List<SceneEventMoreTriggerCondition>(more);
		return sceneEvent;
	}

	[Fact]
	public void AMissionsSceneEventStartsOnlyForItsOwnMission()
	{
		RbSceneEvent sceneEvent = SceneEvent(SceneEventAdditonalTriggerCondition.MISSION_FIRST_PLAY, 1101001, "");
		// A mission-first-play event fires only when both the condition and argInteger, the
		// mission id, match: mission 1101002 or the INTRO condition each give false.
		Assert.True(SceneEventUiNewCtrl.IsTriggered(sceneEvent, SceneEventAdditonalTriggerCondition.MISSION_FIRST_PLAY, 1101001, null));
		Assert.False(SceneEventUiNewCtrl.IsTriggered(sceneEvent, SceneEventAdditonalTriggerCondition.MISSION_FIRST_PLAY, 1101002, null));
		Assert.False(SceneEventUiNewCtrl.IsTriggered(sceneEvent, SceneEventAdditonalTriggerCondition.INTRO, 0, null));
	}

	[Fact]
	public void AScreensSceneEventStartsOnItsScreenAndAnInvalidConditionNever()
	{
		// For a screen event, argString holds the screen's name, and the name passed in must equal
		// it.
		RbSceneEvent sceneEvent = SceneEvent(SceneEventAdditonalTriggerCondition.UI_ACTIVATE, 0, "HomeUi");
		Assert.True(SceneEventUiNewCtrl.IsTriggered(sceneEvent, SceneEventAdditonalTriggerCondition.UI_ACTIVATE, 0, "HomeUi"));
		Assert.False(SceneEventUiNewCtrl.IsTriggered(sceneEvent, SceneEventAdditonalTriggerCondition.UI_ACTIVATE, 0, "MissionUi"));
		RbSceneEvent blank = new GameObject("Blank").AddComponent<RbSceneEvent>();
		blank.triggerCondition = new SceneEventTriggerCondition();
		Assert.False(SceneEventUiNewCtrl.IsTriggered(blank, SceneEventAdditonalTriggerCondition.INVALID, 0, ""));
	}

	[Fact]
	public void AFurtherConditionHoldsBackTheSceneEventUntilItIsMet()
	{
		using (GameSession game = new GameSession())
		{
			SceneEventMoreTriggerCondition afterIntro = new SceneEventMoreTriggerCondition { additionalCondition = SceneEventAdditonalTriggerCondition.SCENE_EVENT_CLEARED, argString = "Intro" };
			RbSceneEvent sceneEvent = SceneEvent(SceneEventAdditonalTriggerCondition.UI_ACTIVATE, 0, "HomeUi", afterIntro);
			// Before any intro is played, the main condition matches but the further one does not,
			// so the event is held back.
			Assert.False(SceneEventUiNewCtrl.IsTriggered(sceneEvent, SceneEventAdditonalTriggerCondition.UI_ACTIVATE, 0, "HomeUi"));

			// The intro, played to its end, is recorded as cleared
			game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap GuestBt", "wait 2", "tap SceneEventCoverBt", "tap SceneEventCoverBt", "tap SceneEventCoverBt", "wait 1");
			// The three cover taps above played the intro's three lines to the end, after which
			// the same call returns true.
			Assert.True(SceneEventUiNewCtrl.IsTriggered(sceneEvent, SceneEventAdditonalTriggerCondition.UI_ACTIVATE, 0, "HomeUi"));
		}
	}

	[Fact]
	public void AClonedSceneEventStillFindsItsText()
	{
		using (GameSession game = new GameSession())
		{
			RbSceneEvent intro = (Resources.Load("SceneEvent/Intro") as GameObject).GetComponent<RbSceneEvent>();
			// The clone still resolves its text after leaderKaizinType is changed: three lines and
			// an English file, but no Japanese one.
			RbSceneEvent cloned = intro.Clone() as RbSceneEvent;
			cloned.leaderKaizinType = KaizinType.Mechanic;
			Assert.Equal(3, cloned.GetDialogueCount());
			Assert.StartsWith("Night falls", cloned.GetTranslationFile(CommonDefine.LangType.Eng).text);
			Assert.Null(cloned.GetTranslationFile(CommonDefine.LangType.Jpn));
		}
	}
}
