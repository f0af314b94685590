/*
 * A helper's attack, always sent as the user's Attack on the opponent, carrying the helper who
 * made it for the view.
 */
using System.Collections.Generic;

/// <summary>
/// A helper's attack within a support action.
/// </summary>
public class FriendAttackAction : AttackAction
{
	/// <summary>
	/// The base gets -1 for the next card set and 0 battle energy spent.
	/// </summary>
	public FriendAttackAction(Entity.BattlePlayer friendInfo, SlotMachType slotMachType, int slotPatternId, List<CardAction> cardActionList)
		: base(ActionType.Attack, ActorType.User, TargetActorType.Opponent, slotMachType, slotPatternId, cardActionList, -1, 0)
	{
		_friendInfo = friendInfo;
	}

	public Entity.BattlePlayer _friendInfo { get; private set; }
}
