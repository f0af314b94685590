/// <summary>
/// The kinds of battle action; a card's buff names the action that it raises. BuffRatio skills carry
/// the action as an int (the order counts).
/// </summary>
public enum ActionType
{
	Attack,
	Special,
	Search,
	Recovery,
	Support,
	Evade,
	CounterAttack,
	AllOutAttack,
	KaizinSkill,
	CardMatchBuff,
	CardTypeBuff,
	Alliance,
	Counter,
	InvalidType,
}
