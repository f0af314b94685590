/// <summary>
/// The result of an event raid's battle as its result pop-up shows it: the battle's result with the money and exp
/// that it gave.
/// </summary>
public class EventRaidBattleResultData : BattleResultData
{
    public EventRaidBattleResultData(BattleResultType resultType, long maxDamage, BattleRewardData battleRewardData, long rewardMoney, int rewardExp)
        : base(BattleType.RaidBattle, resultType, maxDamage, battleRewardData)
    {
        _rewardMoney = rewardMoney;
        _rewardExp = rewardExp;
    }

    public long _rewardMoney { get; private set; }
    public int _rewardExp { get; private set; }
}
