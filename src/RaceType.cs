/// <summary>
/// The enemy races of the enemy table: a Hero is a boss, a UniversalCop a mission hero.
/// </summary>
public enum RaceType
{
	Monster,
	Hero,
	UniversalCop,
}
