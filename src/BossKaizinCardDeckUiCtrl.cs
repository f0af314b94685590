/// <summary>
/// The deck view of a boss (a Hero race enemy): its death is told to the screen.
/// </summary>
public class BossKaizinCardDeckUiCtrl : KaizinCardDeckUiCtrl
{
	public override void StartDieAction(CallbackType cb)
	{
		CvEventMgr.SendBossDieEvent(null);
		base.StartDieAction(cb);
	}
}
