/// <summary>
/// A skill that changes guts, as the view shows it.
/// </summary>
public class VariationInHpActionCvData : SkillActionCvData
{
	public VariationInHpActionCvData(SkillAction skillAction, int amount, int guts)
		: base(skillAction)
	{
		_amount = amount;
		_guts = guts;
	}

	public int _amount { get; private set; }
	public int _guts { get; private set; }
}
