using System.Collections.Generic;

/// <summary>
/// A kaizin card as a battle uses it: the card's numbers, its support role, and the attack values that the battle changes.
/// </summary>
public class BattleKaizinCardData
{
    public BattleKaizinCardData(
        ActorType actorType,
        OpponentType opponentType,
        long no,
        int id,
        int idx,
        int skillLv,
        float lv,
        List<int> partsSocks,
        int extLv,
        long cal,
        SupporterType supporterType,
        float additionalBuffRatio,
        int atkMul
        )
    {
        _actorType = actorType;
        _opponentType = opponentType;
        _no = no;
        _id = id;
        _idx = idx;
        _skillLv = skillLv;
        _lv = lv;
        _partsSocks = partsSocks;
        _extLv = extLv;
        _cal = cal;
        _supporterType = supporterType;
        _additionalBuffRatio = additionalBuffRatio;
        _atkMul = atkMul;

        // An enemy's numbers come from the enemy table at its level; a player's card's from the card
        // table at its extensions and cal, times the multiplier.
        EnemyDbData enemyDbData = (actorType == ActorType.Opponent && opponentType == OpponentType.Enemy) ? EnemyDbMgr.Instance.GetEnemyDbData(id) : null;
        if (enemyDbData != null)
        {
            int lvUp = System.Math.Max(0, (int)lv - 1);
            _attackPower = (enemyDbData.atk + enemyDbData.atkPerLv * lvUp) * atkMul;
            _maxGuts = enemyDbData.guts + enemyDbData.gutsPerLv * lvUp;
        }
        else
        {
            _attackPower = KaizinCardDbMgr.GetAttackPower(id, extLv, cal) * atkMul;
            _maxGuts = KaizinCardDbMgr.GetGuts(id, extLv, cal);
        }
        KaizinCardDbData kaizinCardDbData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(id);
        _buffRatio = (kaizinCardDbData != null) ? kaizinCardDbData.buffRatio : 0f;
    }

    public BattleKaizinCardData(KaizinCardData kaizinCardData, int atkMul)
        : this(kaizinCardData._actorType, kaizinCardData._opponentType, kaizinCardData._no, kaizinCardData._id, kaizinCardData._idx,
            0, kaizinCardData._lv, null, kaizinCardData._extLv, kaizinCardData._cal, SupporterType.None, 0f, atkMul)
    {
    }

    /// <summary>
    /// Copies the card, with the attack values that the battle has changed so far.
    /// </summary>
    public BattleKaizinCardData(BattleKaizinCardData battleKaizinCardData)
        : this(battleKaizinCardData._actorType, battleKaizinCardData._opponentType, battleKaizinCardData._no, battleKaizinCardData._id,
            battleKaizinCardData._idx, battleKaizinCardData._skillLv, battleKaizinCardData._lv, battleKaizinCardData._partsSocks,
            battleKaizinCardData._extLv, battleKaizinCardData._cal, battleKaizinCardData._supporterType,
            battleKaizinCardData._additionalBuffRatio, battleKaizinCardData._atkMul)
    {
        _attackPower = battleKaizinCardData._attackPower;
        _calcSkillAtk = battleKaizinCardData._calcSkillAtk;
        _buffRatio = battleKaizinCardData._buffRatio;
        _maxGuts = battleKaizinCardData._maxGuts;
    }

    public ActorType _actorType { get; private set; }
    public OpponentType _opponentType { get; private set; }
    public long _no { get; private set; }
    public int _id { get; private set; }
    public int _idx { get; private set; }
    public int _skillLv { get; private set; }
    public float _lv { get; private set; }
    public List<int> _partsSocks { get; private set; }
    public int _extLv { get; private set; }
    public long _cal { get; private set; }
    public SupporterType _supporterType { get; private set; }
    public float _additionalBuffRatio { get; private set; }
    public int _atkMul { get; private set; }

    public int _attackPower;

    public int _calcSkillAtk;

    public float _buffRatio;

    public int _maxGuts;

    /// <summary>
    /// The skill attack worked out for the current turn.
    /// </summary>
    public int GetSkillAtk()
    {
        return _calcSkillAtk;
    }
}
