/// <summary>
/// The kind of player-versus-player battle.
/// </summary>
public enum PvpBattleType
{
	DnaPvpBattle,
	RankingPvpBattle,
}
