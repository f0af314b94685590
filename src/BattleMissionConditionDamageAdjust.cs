/*
 * Reduces incoming damage by a resistance fraction, but only for cards whose database kaizin type
 * equals the stored type. Damage to any other card passes through unchanged.
 */
using System;

public class BattleMissionConditionDamageAdjust
{
    public float _resistance { get; private set; }
    public KaizinType _kaizinType { get; private set; }

    public BattleMissionConditionDamageAdjust(float resistance, KaizinType kaizinType)
    {
        _resistance = resistance;
        _kaizinType = kaizinType;
    }

    // 被ダメージを補正する
    public int AdjustTypeDamage(int damage, int kaizinCardId)
    {
        int adjustTypeDamage = damage;
        KaizinCardDbData kaizinCardDbData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(kaizinCardId);
        if (_kaizinType != (KaizinType)kaizinCardDbData.kaizinType) {
            return adjustTypeDamage;
        }
        // The result is floored and clamped at 0. Damage 7 with resistance 0.5 gives 3. Resistance
        // 1.5 on damage 10 gives -5, which is clamped to 0.
        adjustTypeDamage = (int)Math.Floor(damage - damage * _resistance);
        if (adjustTypeDamage < 0) {
            adjustTypeDamage = 0;
        }
        return adjustTypeDamage;
    }
}
