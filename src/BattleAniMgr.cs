using System.Collections.Generic;

/// <summary>
/// The battle screen's queued animations: StartAni plays them one after another, then calls endCb.
/// </summary>
public class BattleAniMgr
{
	private Queue<BattleAni> _aniQueue = new Queue<BattleAni>();

	public void Add(BattleAni ani)
	{
		_aniQueue.Enqueue(ani);
	}

	public void StartAni(CallbackType endCb)
	{
		if (_aniQueue.Count == 0)
		{
			endCb();
			return;
		}
		_aniQueue.Dequeue().StartAni(() => StartAni(endCb));
	}
}
