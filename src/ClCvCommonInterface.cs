/// <summary>
/// Where the view (Cv) and the client logic (Cl) find each other: the root UI and the scene-event
/// UI register themselves here on waking, and the client logic through _clCtrl.
/// </summary>
public class ClCvCommonInterface
{
	public static RootUiCtrl _rootUiCtrl = null;
	public static SceneEventUiNewCtrl _sceneEvtUiCtrl = null;

	private static ClCvCommonInterface _instance;

	public ClientLogicCtrl _clCtrl = new ClientLogicCtrl();

	private ClCvCommonInterface()
	{
	}

	public static ClCvCommonInterface Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new ClCvCommonInterface();
			}
			return _instance;
		}
	}
}
