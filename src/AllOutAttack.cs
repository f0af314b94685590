using System.Collections.Generic;

/// <summary>
/// The all-out attack: every card of the deck hits, for one battle energy.
/// </summary>
public class AllOutAttack : AttackAction
{
	public AllOutAttack(ActorType sourceActorType, TargetActorType targetActorType, SlotMachType slotMachType, int slotPatternId, List<CardAction> cardActionList, int nextKzCardSetIndex, int consumedBe)
		: base(ActionType.AllOutAttack, sourceActorType, targetActorType, slotMachType, slotPatternId, cardActionList, nextKzCardSetIndex, consumedBe)
	{
	}
}
