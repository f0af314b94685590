/*
 * Builds an attack action fixed to the Search type, which also carries the coin amount it was
 * constructed with.
 */
using System.Collections.Generic;

/// <summary>
/// The search: the row hits and steals coin.
/// </summary>
public class SearchAction : AttackAction
{
	public SearchAction(ActorType sourceActorType, TargetActorType targetActorType, SlotMachType slotMachType, int slotPatternId, List<CardAction> cardActionList, int nextKzCardSetIndex, int coin, int consumedBe)
		: base(ActionType.Search, sourceActorType, targetActorType, slotMachType, slotPatternId, cardActionList, nextKzCardSetIndex, consumedBe)
	{
		_coin = coin;
	}

	/// <summary>
	/// The private setter means the coin amount is set only by the constructor.
	/// </summary>
	public int _coin { get; private set; }
}
