using System.Collections.Generic;

/// <summary>
/// The special attack: the row hits with the special multiplier (plus the Special buff).
/// </summary>
public class SpecialAction : AttackAction
{
	public SpecialAction(ActorType sourceActorType, TargetActorType targetActorType, SlotMachType slotMachType, int slotPatternId, List<CardAction> cardActionList, int nextKzCardSetIndex, float damageMul, float buffRatio, int consumedBe)
		: base(ActionType.Special, sourceActorType, targetActorType, slotMachType, slotPatternId, cardActionList, nextKzCardSetIndex, consumedBe)
	{
		_damageMul = damageMul;
		_buffRatio = buffRatio;
	}

	public float _damageMul { get; private set; }
	public float _buffRatio { get; private set; }
}
