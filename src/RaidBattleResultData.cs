using System.Collections.Generic;

/// <summary>
/// The result of a raid battle: the money and exp that it gave.
/// </summary>
public class RaidBattleResultData : BattleResultData
{
    public RaidBattleResultData(SceneId prevSceneId, MissionRaidEnterType missionRaidEnterType, BattleResultType resultType, long maxDamage, BattleRewardData battleRewardData,
        long addCoin, int addPlayerExp, int additionalRankPoint, List<Entity.RewardQuantity> stepReward, int rankPnt, int nextStepRankPnt, List<Entity.RewardQuantity> nextStepRewards)
        : base(BattleType.RaidBattle, resultType, maxDamage, battleRewardData)
    {
        _addCoin = addCoin;
        _addPlayerExp = addPlayerExp;
    }

    public long _addCoin { get; private set; }
    public int _addPlayerExp { get; private set; }
}
