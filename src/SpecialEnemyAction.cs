/*
 * Builds a mission hero's AI-drawn special attack the same way as the boss version: always the
 * tactics machine, slot pattern and next card set index -1, buff ratio 0 and consumedBe 0, keeping
 * the AI row, action index and attack type.
 */
using System.Collections.Generic;

/// <summary>
/// A mission hero's special attack, drawn by its AI.
/// </summary>
public class SpecialEnemyAction : SpecialAction
{
	public SpecialEnemyAction(ActorType sourceActorType, TargetActorType targetActorType, List<CardAction> cardActionList, float damageMul, int heroAiDbId, int heroActionIndex, int attackTypeDbId)
		: base(sourceActorType, targetActorType, SlotMachType.TacticsMach, -1, cardActionList, -1, damageMul, 0f, 0)
	{
		_heroAiDbId = heroAiDbId;
		_heroActionIndex = heroActionIndex;
		_attackTypeDbId = attackTypeDbId;
	}

	public int _heroAiDbId { get; private set; }
	public int _heroActionIndex { get; private set; }
	public int _attackTypeDbId { get; private set; }
}
