/// <summary>
/// The kinds of push message that the phone hands on (Entity.PushMessage.type).
/// </summary>
public class AppFlowCtrl
{
	public enum ePushType
	{
		none = 0,
		act = 1,	// an action notice: shown in the game
	}
}
