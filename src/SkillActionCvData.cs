/// <summary>
/// A fired skill as the view shows it.
/// </summary>
public class SkillActionCvData : ActionCvData
{
	public SkillActionCvData(SkillAction skillAction)
	{
		_skillAction = skillAction;
	}

	public SkillAction _skillAction { get; private set; }
}
