/// <summary>
/// The result of a battle as the view shows it: the kind of battle, how it ended, the highest damage and the rewards.
/// </summary>
public class BattleResultData
{
    public BattleResultData(BattleType battleType, BattleResultType resultType, long maxDamage, BattleRewardData battleRewardData)
    {
        _battleType = battleType;
        _resultType = resultType;
        _maxDamage = maxDamage;
        _battleRewardData = battleRewardData;
    }

    public BattleType _battleType { get; private set; }
    public BattleResultType _resultType { get; private set; }
    public long _maxDamage { get; private set; }
    public BattleRewardData _battleRewardData { get; private set; }
}
