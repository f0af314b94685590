/// <summary>
/// The badges of the home screen: what each counts.
/// </summary>
public enum HomeNotificationType
{
	// Quest rewards to receive (daily and event quests)
	DailyQuest,
	// Raids open to the player
	Raid,
	// Gifts in the gift box (and event gifts)
	Gift,
	// Messages not read (comments, friend requests, strike logs)
	Msg,
}
