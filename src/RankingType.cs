/// <summary>
/// The ranking board shown: the whole world's (TotalRanking, also named WorldRanking) or the user's group's.
/// </summary>
public enum RankingType
{
	TotalRanking,
	GroupRanking,
	WorldRanking = TotalRanking,
}
