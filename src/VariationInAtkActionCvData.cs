/// <summary>
/// A skill that changes attack, as the view shows it.
/// </summary>
public class VariationInAtkActionCvData : SkillActionCvData
{
	public VariationInAtkActionCvData(SkillAction skillAction, int atk)
		: base(skillAction)
	{
		_atk = atk;
	}

	public int _atk { get; private set; }
}
