using System.Collections.Generic;

/// <summary>
/// An enemy's plain attack with its current row.
/// </summary>
public class AttackEnemyAction : AttackAction
{
	public AttackEnemyAction(ActorType sourceActorType, TargetActorType targetActorType, List<CardAction> cardActionList)
		: base(ActionType.Attack, sourceActorType, targetActorType, SlotMachType.TacticsMach, -1, cardActionList, -1, 0)
	{
	}
}
