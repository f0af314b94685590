using System.Collections.Generic;

/// <summary>
/// The provoke: the row hits and the deck evades the next hit, which it counters.
/// </summary>
public class EvadeAction : AttackAction
{
	public EvadeAction(ActorType sourceActorType, TargetActorType targetActorType, SlotMachType slotMachType, int slotPatternId, List<CardAction> cardActionList, int nextKzCardSetIndex, int consumedBe)
		: base(ActionType.Evade, sourceActorType, targetActorType, slotMachType, slotPatternId, cardActionList, nextKzCardSetIndex, consumedBe)
	{
	}
}
