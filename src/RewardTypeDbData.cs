/// <summary>
/// A row of the reward type table (RewardTypeDb): a kind of reward and its icon.
/// </summary>
public class RewardTypeDbData
{
	public int id;
	// Whether the reward names an item of its own table (an item, a costume, an agit), shown by its thumbnail
	public bool isRefDb;
	public string nameCapId;
	public string iconPath;
}
