/// <summary>
/// One effect of a fired skill: what it changes (attack, guts, a buff ratio), for whom, by how much, and
/// the card that fired it.
/// </summary>
public class SkillAction : Action
{
	public SkillAction(ActorType sourceActorType, TargetActorType targetActorType, Skill.ApplyGroupType applyGroupType, Skill.ApplyTarget target, int value, int extraValue, int kzCardSetIndex, int battleSlotIndex)
		: base(ActionType.KaizinSkill, sourceActorType, targetActorType)
	{
		_applyGroupType = applyGroupType;
		_target = target;
		_value = value;
		_extraValue = extraValue;
		_kzCardSetIndex = kzCardSetIndex;
		_battleSlotIndex = battleSlotIndex;
		_nameCapId = string.Empty;
		_iconDispStep = Skill.IconDispStep.None;
	}

	public Skill.ApplyGroupType _applyGroupType { get; private set; }
	public Skill.ApplyTarget _target { get; private set; }
	public int _value { get; private set; }
	public int _extraValue { get; private set; }
	public int _kzCardSetIndex { get; private set; }
	public int _battleSlotIndex { get; private set; }
	public string _nameCapId { get; set; }
	public Skill.IconDispStep _iconDispStep { get; set; }
	public int _remainTurn { get; set; }
}
