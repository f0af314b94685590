using System.Collections.Generic;

/// <summary>
/// The result of a raid battle: where it was entered from and how, the money, exp and rank points that it gave, and
/// the ranking step (the step's reward, the points, the points and rewards of the next step).
/// </summary>
public class RaidBattleResultData : BattleResultData
{
    public RaidBattleResultData(SceneId prevSceneId, MissionRaidEnterType missionRaidEnterType, BattleResultType resultType, long maxDamage, BattleRewardData battleRewardData,
        long addCoin, int addPlayerExp, int additionalRankPoint, List<Entity.RewardQuantity> stepReward, int rankPnt, int nextStepRankPnt, List<Entity.RewardQuantity> nextStepRewards)
        : base(BattleType.RaidBattle, resultType, maxDamage, battleRewardData)
    {
        _prevSceneId = prevSceneId;
        _missionRaidEnterType = missionRaidEnterType;
        _addCoin = addCoin;
        _addPlayerExp = addPlayerExp;
        _additionalRankPoint = additionalRankPoint;
        _stepReward = stepReward;
        _rankPnt = rankPnt;
        _nextStepRankPnt = nextStepRankPnt;
        _nextStepRewards = nextStepRewards;
    }

    public SceneId _prevSceneId { get; private set; }
    public MissionRaidEnterType _missionRaidEnterType { get; private set; }
    public long _addCoin { get; private set; }
    public int _addPlayerExp { get; private set; }
    public int _additionalRankPoint { get; private set; }
    public List<Entity.RewardQuantity> _stepReward { get; private set; }
    public int _rankPnt { get; private set; }
    public int _nextStepRankPnt { get; private set; }
    public List<Entity.RewardQuantity> _nextStepRewards { get; private set; }
}
