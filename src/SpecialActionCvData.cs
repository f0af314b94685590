/// <summary>
/// A special attack as the view shows it.
/// </summary>
public class SpecialActionCvData : AttackActionCvData
{
	public SpecialActionCvData(SpecialAction specialAction, int damage, int guts)
		: base(specialAction, damage, guts)
	{
	}
}
