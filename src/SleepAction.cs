using System.Collections.Generic;

/// <summary>
/// The sleep: the row hits, and the acting deck heals by a share of its max guts.
/// </summary>
public class SleepAction : AttackAction
{
	public SleepAction(ActorType sourceActorType, TargetActorType targetActorType, SlotMachType slotMachType, int slotPatternId, List<CardAction> cardActionList, int nextKzCardSetIndex, float recoveryRatio, int consumedBe)
		: base(ActionType.Recovery, sourceActorType, targetActorType, slotMachType, slotPatternId, cardActionList, nextKzCardSetIndex, consumedBe)
	{
		_recoveryRatio = recoveryRatio;
	}

	public float _recoveryRatio { get; private set; }
}
