/// <summary>
/// An animation of the battle screen that BattleAniMgr plays in turn; it calls endCb when it has played.
/// </summary>
public abstract class BattleAni
{
	public abstract void StartAni(CallbackType endCb);
}
