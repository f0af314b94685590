/// <summary>
/// The support role of a kaizin card in battle.
/// </summary>
public enum SupporterType
{
	None,
	Train,
	Skill,
	Destroy,
	Recovery,
	Steal,
	Alliance,
	Counter,
}
