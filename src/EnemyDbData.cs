/// <summary>
/// A row of the enemy table (EnemyDb): an enemy card's AI (HeroAiDb), race (RaceType), and its attack and
/// guts at level 1 with their growth per level.
/// </summary>
public class EnemyDbData
{
	public int id;
	public int ai;
	public int race;
	public int atk;
	public int guts;
	public int atkPerLv;
	public int gutsPerLv;
	public string illustBattlePath;	// the art of the enemy in a battle's effect
	public string nameSpPath;	// its name's texture, without the country's postfix
}
