/// <summary>
/// Why a gift was put in the gift box (GiftBox.type); it picks the gift's default message.
/// </summary>
public enum GiftType
{
	General,
	DailyReward,
	AttendanceReward,
	InviteReward,
	RegisteredInviteCodeReward,
	InventoryFull,
	EventReward,
	CollectionReward,
	ShortTermAttendanceReward,
	RetentionReward,
	DailyAttendanceReward,
	DailyQuestReward,
	CombackRetentionReward,
	PackageBuy,
	AchievementReward,
}
