using System.Collections.Generic;

/// <summary>
/// The counter after an evaded hit: the row hits back with a share of the evaded damage.
/// </summary>
public class CounterAttackAction : AttackAction
{
	public CounterAttackAction(ActorType sourceActorType, TargetActorType targetActorType, SlotMachType slotMachType, int slotPatternId, List<CardAction> cardActionList, int nextKzCardSetIndex)
		: base(ActionType.CounterAttack, sourceActorType, targetActorType, slotMachType, slotPatternId, cardActionList, nextKzCardSetIndex, 0)
	{
	}
}
