/// <summary>
/// The result of a battle mission's round: the round that follows (or the last), the round count, and whether the
/// mission goes on fighting or to its reward.
/// </summary>
public class BattleMissionBattleResultData : BattleResultData
{
    public BattleMissionBattleResultData(BattleResultType resultType, long maxDamage, BattleRewardData battleRewardData, int curRoundIndex, int maxRoundCount, BattleMissionState battleMissionState)
        : base(BattleType.BattleMissionBattle, resultType, maxDamage, battleRewardData)
    {
        _curRoundIndex = curRoundIndex;
        _maxRoundCount = maxRoundCount;
        _battleMissionState = battleMissionState;
    }

    public int _curRoundIndex { get; private set; }
    public int _maxRoundCount { get; private set; }
    public BattleMissionState _battleMissionState { get; private set; }
}
