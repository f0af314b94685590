/// <summary>
/// The notices that NotifyMsgProcessor queues; they are numbered 1 to 8, below its bound of 9.
/// </summary>
public enum NotifyMsgType
{
	AcquiredNewSecretTicket = 1,
	OpenNewArea,
	OpenNewStage,
	OpenNewMission,
	NoAreaRemain,
	RewardCspByMissionCards,
	RewardCspToGiftBox,
	CompleteBattleMissionRepeat,
}
