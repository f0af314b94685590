using System.Collections.Generic;

/// <summary>
/// The support: the row hits, and the helpers attack with it.
/// </summary>
public class SupportAction : AttackAction
{
	public SupportAction(ActorType sourceActorType, TargetActorType targetActorType, SlotMachType slotMachType, int slotPatternId, List<CardAction> cardActionList, int nextKzCardSetIndex, List<FriendAttackAction> friendAttackActionList, int consumedBe)
		: base(ActionType.Support, sourceActorType, targetActorType, slotMachType, slotPatternId, cardActionList, nextKzCardSetIndex, consumedBe)
	{
		_friendAttackActionList = friendAttackActionList;
	}

	public List<FriendAttackAction> _friendAttackActionList { get; private set; }
}
