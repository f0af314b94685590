/// <summary>
/// The view's way into the client logic (ClCvCommonInterface.Instance._clCtrl): the client logic
/// that Client made, and the questions that the screens ask it.
/// </summary>
public class ClientLogicCtrl
{
	// Set when the client logic is made (ClientLogic.Init)
	public ClientLogic _clientLogic = null;

	/// <summary>
	/// The client logic keeps no mission schedule yet, so no daily mission is open.
	/// </summary>
	public bool IsOpenDailyMission()
	{
		return false;
	}

	/// <summary>
	/// The client logic keeps no event schedule yet, so no event battle is open.
	/// </summary>
	public bool IsOpenEventBattleMission()
	{
		return false;
	}
}
