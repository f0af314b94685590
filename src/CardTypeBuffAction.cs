using System.Collections.Generic;

/// <summary>
/// The type buff ("狂い咲き"): cards of the player's own type raise their attack.
/// </summary>
public class CardTypeBuffAction : Action
{
	public CardTypeBuffAction(ActorType sourceActorType, TargetActorType targetActorType, List<CardAction> cardActionList, KaizinType kaizinType, float gutsAdjustRatio)
		: base(ActionType.CardTypeBuff, sourceActorType, targetActorType)
	{
		_cardActionList = cardActionList;
		_kaizinType = kaizinType;
		_gutsAdjustRatio = gutsAdjustRatio;
	}

	public List<CardAction> _cardActionList { get; private set; }
	public KaizinType _kaizinType { get; private set; }
	public float _gutsAdjustRatio { get; private set; }
}
