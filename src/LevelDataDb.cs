/// <summary>
/// A row of the level table (LevelDb): the exp from which a player has the level, and what the level gives.
/// </summary>
public class LevelDataDb
{
	public int lv;
	public int exp;
	public int maxEnergy;
	public int cost;
	public int maxFriends;
}
