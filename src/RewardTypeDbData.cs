/// <summary>
/// A row of the reward type table (RewardTypeDb): a kind of reward and its icon.
/// </summary>
public class RewardTypeDbData
{
	public int id;
	public string nameCapId;
	public string iconPath;
}
