using System.Collections.Generic;

/// <summary>
/// The result of a PvP battle: the DNA strike's piece (null in a ranking battle), the exp that the battle energy
/// spent gave, and in a ranking battle the rank points gained, the straight wins, the total points and the next
/// step's points and rewards.
/// </summary>
public class PvpBattleResultData : BattleResultData
{
    public PvpBattleResultData(BattleResultType resultType, long maxDamage, BattleRewardData battleRewardData, DnaPvpBattleResultDataCv dnaPvpBattleResultDataCv,
        int exp, int deltaRankPnt, int totalStraightWins, int rankPnt, List<Entity.RewardQuantity> rankingStepRewards, int nextRankPnt, List<Entity.RewardQuantity> nextStepRankingRewards)
        : base(BattleType.PvpBattle, resultType, maxDamage, battleRewardData)
    {
        _dnaPvpBattleResultDataCv = dnaPvpBattleResultDataCv;
        _exp = exp;
        _rankPoint = deltaRankPnt;
        _totalStraightWins = totalStraightWins;
        _curTotalRankPnt = rankPnt;
        _nextStepRankPnt = nextRankPnt;
        _nextStepRewards = nextStepRankingRewards;
    }

    public DnaPvpBattleResultDataCv _dnaPvpBattleResultDataCv { get; private set; }
    public int _exp { get; private set; }
    public int _rankPoint { get; private set; }
    public int _totalStraightWins { get; private set; }
    public int _curTotalRankPnt { get; private set; }
    public int _nextStepRankPnt { get; private set; }
    public List<Entity.RewardQuantity> _nextStepRewards { get; private set; }
}
