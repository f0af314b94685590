using System.Collections.Generic;

/// <summary>
/// An action that hits the other side with the cards of the acting row; its damage is the cards' sum.
/// </summary>
public class AttackAction : Action
{
	public AttackAction(ActionType actionType, ActorType sourceActorType, TargetActorType targetActorType, SlotMachType slotMachType, int slotPatternId, List<CardAction> cardActionList, int nextKzCardSetIndex, int consumedBe)
		: base(actionType, sourceActorType, targetActorType)
	{
		_slotMachType = slotMachType;
		_slotPatternId = slotPatternId;
		_cardActionList = cardActionList;
		_nextKzCardSetIndex = nextKzCardSetIndex;
		_consumedBe = consumedBe;
	}

	public SlotMachType _slotMachType { get; private set; }
	public int _slotPatternId { get; private set; }
	public List<CardAction> _cardActionList { get; private set; }
	public int _nextKzCardSetIndex { get; private set; }
	public int _consumedBe { get; private set; }

	public int GetTotalDamage()
	{
		int damage = 0;
		foreach (CardAction cardAction in _cardActionList)
		{
			CardAttackAction cardAttackAction = cardAction as CardAttackAction;
			if (cardAttackAction != null)
			{
				damage += cardAttackAction._damage;
			}
		}
		return damage;
	}
}
