/// <summary>
/// A row of the battle missions' reward table (DungeonRewardDb), by mission id: value5 is what the treasure reward
/// (RewardIndex.Treasure) gives.
/// </summary>
public class DungeonRewardDbData
{
	public int id;
	public int value5;
}
