/// <summary>
/// The build's options: this build loads its resources from Resources (no asset bundles), talks to
/// the dev server and sells through the Google market.
/// </summary>
public class GameOption
{
	private static GameOption _instance;

	public bool _useBundle = false;
	public ServerType _serverType = ServerType.Dev;
	public MarketType _marketType = MarketType.GooglePlay;

	public static GameOption Instance
	{
		get {
			if(_instance == null) {
				_instance = new GameOption();
			}
			return _instance;
		}
	}
}
