/// <summary>
/// The stage a battle mission is in: fighting a round, or choosing the reward.
/// </summary>
public enum BattleMissionState
{
	Battle,
	Reward,
}
