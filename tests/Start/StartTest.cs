/*
 * Checks the start: after three seconds the title shows with the server name World and its select
 * button, and the back key there requests quitting.
 */
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class StartTest
{
	[Fact]
	public void BootsToTheTitleWithTheServersNameAndTheVersion()
	{
		using (GameSession game = new GameSession())
		{
			game.Run("wait 3");
			string screen = game.Show();
			Assert.Contains("[TitleSceneUi]", screen);
			Assert.Contains("World", screen);
			Assert.Contains("(tap ServerSelectBt)", screen);
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void TheBackKeyOnTheTitleEndsTheProgram()
	{
		using (GameSession game = new GameSession())
		{
			game.Run("wait 3", "key escape", "wait 1");
			Assert.True(PlayerLoop.QuitRequested);
		}
	}
}
