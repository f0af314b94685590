/// <summary>
/// A row of the tutorial reward table (TutorialRewardDb): the reward of a tutorial step, of a
/// reward type (2 an item, 3 a costume, 4 an agit...) and an id within that type.
/// </summary>
public class TutorialRewardDbData
{
	public int id;
	public int rewardId;
	public int rewardType;
}
