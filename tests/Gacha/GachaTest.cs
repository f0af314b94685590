using System.Linq;
using Xunit;

// The way into the gacha as a person takes it: the login against the game server stand-in, then the gacha tab
[Collection("Engine")]
public class GachaTest
{

	// A live account on the world server, logged in, on the gacha scene through the bottom menu's gacha tab
	internal static GameSession Enter(int conspiracyPoint, int gachaTicket = 0, int gachaEventNo = 0)
	{
		GameSession game = new GameSession(o => {
			o._accounts.Add("0:kim01:pass1234:Kim");
			o._conspiracyPoint = conspiracyPoint;
			o._gachaTicket = gachaTicket;
			o._gachaEventNo = gachaEventNo;
		});
		GetPlayer(game)._countryCode = "KR";
		game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap LiveLogInBt", "wait 1", "tap CancelBt", "wait 1",
			"type AccountIdIn kim01", "type PasswordIn pass1234", "tap LoginBt", "wait 3");
		// Home opens with the daily stamp card over it
		game.Run("tap BackBt", "wait 1");
		game.Run("tap GachaTabBt", "wait 2");
		return game;
	}

	internal static GameServer.Player GetPlayer(GameSession game)
	{
		return game._server._state._players.Values.Single();
	}

}
