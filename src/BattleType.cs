/// <summary>
/// The kind of battle being fought.
/// </summary>
public enum BattleType
{
	AcdBattle,
	BattleMissionBattle,
	BossBattle,
	PvpBattle,
	RaidBattle,
	InvalidType,
}
