/// <summary>
/// What a reward confirm pop-up (RewardConfirmUiCtrl) shows a reward of.
/// </summary>
public enum RewardConfirmPopUpType
{
	BattleMissionReward,
}
