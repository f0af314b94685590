using System.Collections.Generic;

/// <summary>
/// A boss's recovery, drawn by its AI: it hits and heals itself.
/// </summary>
public class RecoveryBossAction : SleepAction
{
	public RecoveryBossAction(ActorType sourceActorType, TargetActorType targetActorType, List<CardAction> cardActionList, float damageMul, float recoveryRatio, int heroAiDbId, int heroActionIndex)
		: base(sourceActorType, targetActorType, SlotMachType.TacticsMach, -1, cardActionList, -1, recoveryRatio, 0)
	{
		_damageMul = damageMul;
		_heroAiDbId = heroAiDbId;
		_heroActionIndex = heroActionIndex;
	}

	public float _damageMul { get; private set; }
	public int _heroAiDbId { get; private set; }
	public int _heroActionIndex { get; private set; }
}
