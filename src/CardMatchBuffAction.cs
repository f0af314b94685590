using System.Collections.Generic;

/// <summary>
/// The match buff ("精鋭"): two or more cards of a type raise the max guts.
/// </summary>
public class CardMatchBuffAction : Action
{
	public CardMatchBuffAction(ActorType sourceActorType, TargetActorType targetActorType, List<CardAction> cardActionList, KaizinType kaizinType, float gutsAdjustRatio)
		: base(ActionType.CardMatchBuff, sourceActorType, targetActorType)
	{
		_cardActionList = cardActionList;
		_kaizinType = kaizinType;
		_gutsAdjustRatio = gutsAdjustRatio;
	}

	public List<CardAction> _cardActionList { get; private set; }
	public KaizinType _kaizinType { get; private set; }
	public float _gutsAdjustRatio { get; private set; }
}
