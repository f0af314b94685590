/// <summary>
/// The client-logic scenes that the game moves between.
/// </summary>
public enum SceneId
{
	TitleScene,
	LogInScene,
	WorldServerScene,
	InGameScene,
	MissionScene,
	AcdBattleScene,
	BossBattleScene,
	BattleMissionScene,
	InventoryScene,
	PvpScene,
	PvpBattleScene,
	RaidScene,
	RaidBattleScene,
	ShopScene,
	HomeScene,
	PresentScene,
	CommunityScene,
	DailyQuestScene,
	InvalidId,
}
