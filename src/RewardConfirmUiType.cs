/// <summary>
/// What a reward confirm pop-up (TutorialRewardConfirmUiCtrl) confirms: a tutorial's reward, by
/// its row in the TutorialRewardDb table, or the item that a repeated battle mission gave.
/// </summary>
public enum RewardConfirmUiType
{
	TutorialReward,
	CompleteBattleMissionRepeatReward,
}
