using System.Collections.Generic;

/// <summary>
/// An owned kaizin card as the view shows it.
/// </summary>
public class KaizinCardDataCv : CardCvData
{
    public KaizinCardDataCv(
        long no,
        int id,
        bool isEquipped,
        List<int> partsSocks,
        int skillLv,
        int extLv,
        int cost,
        long accCal,
        bool isNewCard,
        SupporterType supporterType,
        List<PartsCardDataCv> equipPartsCardDataCvList,
        KaizinCardLockType lockType
        )
        : base(CardType.KaizinCard, no, id, isEquipped)
    {
        // Without socket levels, each of the three parts slots is at level 0
        _partsSocks = new List<int>(partsSocks ?? new List<int> { 0, 0, 0 });
        _skillLv = skillLv;
        _extLv = extLv;
        _cost = cost;
        _accCal = accCal;
        _isNewCard = isNewCard;
        _supporterType = supporterType;
        _equipPartsCardDataCvList = equipPartsCardDataCvList;
        _lockType = lockType;
    }

    public KaizinCardDataCv(long no, int id)
        : this(no, id, false, null, 0, 0, 0, 0L, false, SupporterType.None, null, KaizinCardLockType.None)
    {
    }

    public List<int> _partsSocks;

    public int _skillLv;

    public int _extLv;

    public int _cost;

    public long _accCal;

    public bool _isNewCard;

    public SupporterType _supporterType;

    public List<PartsCardDataCv> _equipPartsCardDataCvList;

    public KaizinCardLockType _lockType;

    public bool _isLinkedByDeck;

    public bool _isLock;

    /// <summary>
    /// The skill level counted from 1, as the screens show it.
    /// </summary>
    public int GetSkillLvOf1Based()
    {
        return _skillLv + 1;
    }

    // The share of the current level's cal that the card has; full at its top level.
    public float GetCalRatioInCurLv()
    {
        KaizinCardDbData kaizinCardDbData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(_id);
        if (kaizinCardDbData == null || GetCurLv() >= kaizinCardDbData.maxLv + _extLv)
        {
            return 1f;
        }
        int calPerLv = System.Math.Max(1, kaizinCardDbData.calPerLv);
        return (float)(_accCal % calPerLv) / calPerLv;
    }

    // What a supporter card gives, by its rarity (RarityDb)
    public float GetTrainingAdditionalExpRatioBySupporter()
    {
        return GetSupporterRatio();
    }

    public float GetReducedSkillUpReqMoneyRatioBySupporter()
    {
        return GetSupporterRatio();
    }

    public float GetAdditionalBuffRatioBySupporter()
    {
        return GetSupporterRatio();
    }

    float GetSupporterRatio()
    {
        KaizinCardDbData kaizinCardDbData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(_id) ?? new KaizinCardDbData();
        return RarityDbMgr.Instance.GetRarityDbData(kaizinCardDbData.rarityType).supporterRatio;
    }

    // What the parts that it wears add to its attack and guts
    public int GetEquipPartsAtk()
    {
        int atk = 0;
        if (_equipPartsCardDataCvList != null)
        {
            foreach (PartsCardDataCv partsCardDataCv in _equipPartsCardDataCvList)
            {
                atk += partsCardDataCv.GetOffensePower();
            }
        }
        return atk;
    }

    public int GetEquipPartsGuts()
    {
        int guts = 0;
        if (_equipPartsCardDataCvList != null)
        {
            foreach (PartsCardDataCv partsCardDataCv in _equipPartsCardDataCvList)
            {
                guts += partsCardDataCv.GetDefensePower();
            }
        }
        return guts;
    }

    public KaizinCardDataCv Clone()
    {
        return (KaizinCardDataCv)MemberwiseClone();
    }

    public int GetCurLv()
    {
        return KaizinCardDbMgr.GetCurLv(_id, _extLv, _accCal);
    }

    /// <summary>
    /// Attack at the card's level (KaizinCardDb); 0 for a card that is not in the table.
    /// </summary>
    public int GetAttackPower()
    {
        KaizinCardDbData kaizinCardDbData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(_id);
        if (kaizinCardDbData == null)
        {
            return 0;
        }
        return kaizinCardDbData.atk + kaizinCardDbData.atkPerLv * (GetCurLv() - 1);
    }

    public int GetGuts()
    {
        KaizinCardDbData kaizinCardDbData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(_id);
        if (kaizinCardDbData == null)
        {
            return 0;
        }
        return kaizinCardDbData.guts + kaizinCardDbData.gutsPerLv * (GetCurLv() - 1);
    }
}
