/*
 * Wraps one card's battle data for use inside a deck during a battle. A BattleKaizinCard copies
 * the card data it is given, remembers its slot and card set index, and creates its own
 * BattleSkillMgr bound to itself and the deck. Skill use goes through MakeSkill, ActivateSkills
 * and ProcessSkillTurn. MakeSkill and ProcessSkillTurn read the skill id and level from the card's
 * database entry, and all three hand the work to that manager. The opponent, strike target and
 * user subclasses add nothing beyond forwarding their constructors.
 */
using System.Collections.Generic;
using UnityEngine;
using SecureTypeForUnity;
using Skill;

// 전투 카드 데이터 클래스
public class BattleKaizinCard
{
    public DefenseType _defenseType;

    protected BattleSkillMgr _battleSkillMgr;
    protected BattleKaizinCardDeck _kaizinCardDeck;

    public BattleKaizinCard(BattleKaizinCardDeck kaizinCardDeck,
        BattleKaizinCardData battleKaizinCardData, int battleSlotIndex, int kzCardSetIndex)
    {
        _kaizinCardDeck = kaizinCardDeck;
        // A new data object is built from the given one, so later changes to this card's data are
        // made on that new object rather than on the argument.
        _battleKaizinCardData = new BattleKaizinCardData(battleKaizinCardData);
        _battleSlotIndex = battleSlotIndex;
        _kzCardSetIndex = kzCardSetIndex;
        // The skill manager is created last and receives this card, so the fields above are
        // already set when it is built.
        _battleSkillMgr = new BattleSkillMgr(this, kaizinCardDeck);
    }

    public BattleKaizinCardData _battleKaizinCardData { get; protected set; }

    public int _battleSlotIndex { get; set; }

    public int _kzCardSetIndex { get; private set; }

    public ActorType _actorType
    {
        get { return _kaizinCardDeck._actorType; }
    }

    public float _buffRatio
    {
        get { return _battleKaizinCardData._buffRatio; }
        private set { }
    }

    public BattleKaizinCardCvData GetBattleKaizinCardCvData()
    {
        // Builds a new snapshot object on every call from the set index, the slot index and the
        // current data.
        BattleKaizinCardCvData battleKaizinCardCvData = new BattleKaizinCardCvData(_kzCardSetIndex, _battleSlotIndex, _battleKaizinCardData);
        return battleKaizinCardCvData;
    }


    public bool MakeSkill(InputSkillParam param, ref BattleSkill output)
    {
        BattleKaizinCardData battleKaizinCardData = _battleKaizinCardData;
        KaizinCardDbData kaizinCardDbData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(battleKaizinCardData._id);

        // The skill only fires when the manager allows it; on failure output is left untouched and
        // false is returned, so callers must check the result before using output.
        bool canActive = _battleSkillMgr.CanActive(kaizinCardDbData.skillDbId, battleKaizinCardData._skillLv, param);
        if (canActive)
        {
            _battleSkillMgr._usedSkill = true;
            output = _battleSkillMgr.MakeSkill(kaizinCardDbData.skillDbId, battleKaizinCardData._skillLv, param._actorType);
        }

        return canActive;
    }

    public List<BattleSkill> ActivateSkills(int curKzCardSetIndex)
    {
        List<BattleSkill> results = _battleSkillMgr.ActivateSkills(curKzCardSetIndex);
        return results;
    }

    public void ProcessSkillTurn()
    {
        // The computed skill attack is zeroed at the start of every turn, before the manager
        // processes the turn.
        _battleKaizinCardData._calcSkillAtk = 0;
        BattleKaizinCardData battleKaizinCardData = _battleKaizinCardData;
        KaizinCardDbData kaizinCardDbData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(battleKaizinCardData._id);
        _battleSkillMgr.ProcessTurn(kaizinCardDbData.skillDbId, battleKaizinCardData._skillLv);
    }

    // 자신의 카드의 강공 수치를 반환
    public int GetAtkPower()
    {
        int atkPower = _battleKaizinCardData._attackPower;
        return atkPower;
    }

    // 자신의 카드의 스킬 강공을 반환
    public int GetSkillPower()
    {
        int skillPower = _battleKaizinCardData.GetSkillAtk();
        return skillPower;
    }
}

public abstract class OpponentKaizinCard : BattleKaizinCard
{
    public OpponentKaizinCard(BattleKaizinCardDeck kaizinCardDeck, BattleKaizinCardData battleKaizinCard, 
       int battleSlotIndex, int kzCardSetIndex) :
       base(kaizinCardDeck, battleKaizinCard, battleSlotIndex, kzCardSetIndex)
    {
    }
}

public class StrikeTargetKaizinCard : OpponentKaizinCard
{
    public StrikeTargetKaizinCard(BattleKaizinCardDeck kaizinCardDeck, BattleKaizinCardData battleKaizinCard, 
        int battleSlotIndex, int kzCardSetIndex) :
        base(kaizinCardDeck, battleKaizinCard, battleSlotIndex, kzCardSetIndex)
    {
    }
}

public class BattlerKaizinCard : UserKaizinCard
{
    public BattlerKaizinCard(BattleKaizinCardDeck kaizinCardDeck, BattleKaizinCardData battleKaizinCard,
        int battleSlotIndex, int kzCardSetIndex) :
        base(kaizinCardDeck, battleKaizinCard, battleSlotIndex, kzCardSetIndex)
    {
    }
}

public abstract class UserKaizinCard : BattleKaizinCard
{
    public UserKaizinCard(BattleKaizinCardDeck kaizinCardDeck, BattleKaizinCardData battleKaizinCard,
        int battleSlotIndex, int kzCardSetIndex) :
        base(kaizinCardDeck, battleKaizinCard, battleSlotIndex, kzCardSetIndex)
    {
    }
}
