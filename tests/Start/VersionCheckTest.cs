/*
 * Checks how the boot answers the server's version check, set through the ServerOptions passed to
 * GameSession. Maintenance stops it at the server-down pop-up unless the device is on the server's
 * developer list. A forced update opens the store link and quits once confirmed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class VersionCheckTest
{
	[Fact]
	public void MaintenanceStopsTheBootAtItsPopup()
	{
		using (GameSession game = new GameSession(o => o._maintenance = true))
		{
			game.Run("wait 3");
			string screen = game.Show();
			Assert.Contains("[ServerDownMsgPopUpUi]", screen);
			Assert.DoesNotContain("[TitleSceneUi]", screen);
		}
	}

	[Fact]
	public void ADevelopersDevicePassesMaintenance()
	{
		using (GameSession game = new GameSession(o => o._maintenance = true))
		{
			// The device id is listed before any wait moves the boot forward.
			game._server._state._devUuids.Add(SystemInfo.deviceUniqueIdentifier);
			game.Run("wait 3");
			string screen = game.Show();
			Assert.Contains("[TitleSceneUi]", screen);
			Assert.DoesNotContain("[ServerDownMsgPopUpUi]", screen);
		}
	}

	[Fact]
	public void AForcedUpdateOpensTheStoreAndQuits()
	{
		using (GameSession game = new GameSession(o => o._forceUpdate = true))
		{
			game.Run("wait 3");
			Assert.DoesNotContain("[TitleSceneUi]", game.Show());
			game.Run("tap ConfirmBt");
			// The store link is built on the session server's url.
			Assert.Contains(game._server._url + "/links/store/android", Application.OpenedUrls);
			Assert.True(PlayerLoop.QuitRequested);
		}
	}
}
