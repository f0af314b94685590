/*
 * Holds the setup of one battle and the rewards earned from it. BattleData keeps the battle type,
 * the opponent type and its own lists of user and opponent cards, and each subclass adds what its
 * mode needs: PVP target and set ids, raid energy cost, or an event raid id. BattleRewardData
 * collects coins and card ids through its Add methods and hands them out through its Get methods,
 * and the raid and battle mission subclasses add lists of their own. Clear on a reward object
 * resets the base values first and then the subclass lists, so one object can be reused across
 * battles.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using JsonFx.Json;
using SecureTypeForUnity;
using Entity;

public class BattleData
{
    public OpponentType _opponentType;
    public BattleType _battleType = BattleType.InvalidType;
    public BattleData(BattleType battleType, List<BattleKaizinCardData> userBattleKaizinCardDataList, OpponentType opponentType,
        List<BattleKaizinCardData> opponentKaizinCardDataList)
    {
        _battleType = battleType;
        // Both lists are copied into new lists, so adding or removing cards in the caller's lists
        // afterwards does not change this battle; a null list makes AddRange throw.
        _userBattleKaizinCardDataList = new List<BattleKaizinCardData>();
        _userBattleKaizinCardDataList.AddRange(userBattleKaizinCardDataList);
        _opponentType = opponentType;
        _opponentBattleKaizinCardDataList = new List<BattleKaizinCardData>();
        _opponentBattleKaizinCardDataList.AddRange(opponentKaizinCardDataList);
    }

    public List<BattleKaizinCardData> _userBattleKaizinCardDataList { get; private set; }

    public List<BattleKaizinCardData> _opponentBattleKaizinCardDataList { get; private set; }
    /// <summary>
    /// The base constructor never sets this, so it stays 0 unless a subclass constructor or a
    /// caller assigns it; PvpBattleData and RaidBattleData set it, EventRaidBattleData does not.
    /// </summary>
    public int _consumedBattleEnergy { get; set; }

    /// <summary>
    /// Left at DateTime.MinValue until a caller assigns it.
    /// </summary>
    public DateTime _recentBattleEnergyChangeDateTime { get; set; }
}

public class PvpBattleData : BattleData
{
    public PvpBattleData(BattleType battleType, PvpBattleType pvpBattleType, List<BattleKaizinCardData> userBattleKaizinCardDataList, OpponentType opponentType,
        List<BattleKaizinCardData> opponentBattleKaizinCardDataList, int dnaSetDbId, int dnaCodeDbId, PvpTargetDetailData pvpTargetDetailData, int consumedBattleEnergy)
        : base(battleType, userBattleKaizinCardDataList, opponentType, opponentBattleKaizinCardDataList)
    {
        _pvpBattleType = pvpBattleType;
        _dnaSetDbId = dnaSetDbId;
        _dnaCodeDbId = dnaCodeDbId;
        _pvpTargetDetailData = pvpTargetDetailData;
        _consumedBattleEnergy = consumedBattleEnergy;
    }

    public PvpBattleType _pvpBattleType { get; private set; }

    public int _dnaSetDbId { get; private set; }
    public int _dnaCodeDbId { get; private set; }

    /// <summary>
    /// Unlike the ids above, this is a public field and any caller can replace it.
    /// </summary>
    public PvpTargetDetailData _pvpTargetDetailData;
}

public class RaidBattleData : BattleData
{
    public RaidBattleData(BattleType battleType, List<BattleKaizinCardData> userBattleKaizinCardDataList, OpponentType opponentType,
        List<BattleKaizinCardData> opponentBattleKaizinCardDataList, int consumedBattleEnergy)
        : base(battleType, userBattleKaizinCardDataList, opponentType, opponentBattleKaizinCardDataList)
    {
        _consumedBattleEnergy = consumedBattleEnergy;
    }
}

public class EventRaidBattleData : BattleData
{
    public EventRaidBattleData(BattleType battleType, List<BattleKaizinCardData> userBattleKaizinCardDataList, OpponentType opponentType, List<BattleKaizinCardData> opponentBattleKaizinCardDataList, int raidDbId)
        : base(battleType, userBattleKaizinCardDataList, opponentType, opponentBattleKaizinCardDataList)
    {
        _raidDbId = raidDbId;
    }

    public int _raidDbId { get; private set; }
}

public class BattleRewardData
{
    public BattleRewardData()
    {
        _coin = 0L;
        _kaizinCardIdList = new List<SecureInt>();
        _partsCardIdList = new List<SecureInt>();
        _collectionEventPoint = 0;
    }

    public SecureLong _coin { get; private set; }
    public List<SecureInt> _kaizinCardIdList { get; private set; }
    public List<SecureInt> _partsCardIdList { get; private set; }
    public int _collectionEventPoint { get; private set; }

    /// <summary>
    /// Reads the secure value as a long, adds the amount, and stores the sum back; for example, 100
    /// coins plus AddRewardCoin(50) leaves 150. No bound check is made on the sum.
    /// </summary>
    public void AddRewardCoin(long coin)
    {
        _coin = (long)_coin + coin;
    }

    /// <summary>
    /// Appends the stored ids to the caller's list without clearing it first, so anything already
    /// in that list stays in front; the caller must pass a non-null list.
    /// </summary>
    public void GetKaizinCardIdList(List<SecureInt> kaizinCardIdList)
    {
        kaizinCardIdList.AddRange(_kaizinCardIdList);
    }

    public void AddKaizinCardDbIdList(List<SecureInt> kaizinCardDbIdList)
    {
        _kaizinCardIdList.AddRange(kaizinCardDbIdList);
    }

    public void AddKaizinCard(int kaizinCardId)
    {
        // The int id is converted to SecureInt as it is stored.
        _kaizinCardIdList.Add(kaizinCardId);
    }

    public void GetPartsCardIdList(List<SecureInt> partsCardIdList)
    {
        partsCardIdList.AddRange(_partsCardIdList);
    }

    public void AddPartsCardDbIdList(List<SecureInt> partsCardDbIdList)
    {
        _partsCardIdList.AddRange(partsCardDbIdList);
    }

    public void AddPartsCard(int partsCardId)
    {
        _partsCardIdList.Add(partsCardId);
    }

    /// <summary>
    /// Replaces the point value rather than adding to it, unlike AddRewardCoin.
    /// </summary>
    public void SetCollectionEventPoint(int collectionEventPoint)
    {
        _collectionEventPoint = collectionEventPoint;
    }

    /// <summary>
    /// Resets to the state the constructor leaves but keeps the same list objects, so list
    /// references read earlier through the public getters see the emptied lists.
    /// </summary>
    public virtual void Clear()
    {
        _coin = 0L;
        _kaizinCardIdList.Clear();
        _partsCardIdList.Clear();
        _collectionEventPoint = 0;
    }
}

public class RaidBattleRewardData : BattleRewardData
{
    public RaidBattleRewardData()
    {
        _acquiredKaizinCardIdList = new List<int>();
        _acquiredPartsCardDbIdList = new List<int>();
        _acquiredNormalItemDbIdList = new List<ItemStackChanged>();
    }

    public List<int> _acquiredKaizinCardIdList { get; private set; }
    public List<int> _acquiredPartsCardDbIdList { get; private set; }
    public List<ItemStackChanged> _acquiredNormalItemDbIdList { get; private set; }

    /// <summary>
    /// Unlike the base Get methods, this one always hands back a fresh copy, so changes the caller
    /// makes to it never reach the stored list.
    /// </summary>
    public void GetAcquiredKaizinCardIdList(out List<int> acquiredKaizinCardDbIdList)
    {
        acquiredKaizinCardDbIdList = new List<int>();
        acquiredKaizinCardDbIdList.AddRange(_acquiredKaizinCardIdList);
    }

    public void AddAcquiredKaizinCardId(int acquiredKaizinCardDbId)
    {
        _acquiredKaizinCardIdList.Add(acquiredKaizinCardDbId);
    }

    public void GetAcquiredPartsCardIdList(out List<int> acquiredPartsCardDbIdList)
    {
        acquiredPartsCardDbIdList = new List<int>();
        acquiredPartsCardDbIdList.AddRange(_acquiredPartsCardDbIdList);
    }

    public void AddAcquiredPartsCardId(int acquiredPartsCardDbId)
    {
        _acquiredPartsCardDbIdList.Add(acquiredPartsCardDbId);
    }

    public void GetAcquiredNormalItemIdList(out List<ItemStackChanged> acquiredNormalItemDbIdList)
    {
        acquiredNormalItemDbIdList = new List<ItemStackChanged>();
        acquiredNormalItemDbIdList.AddRange(_acquiredNormalItemDbIdList);
    }

    public void AddAcquiredNormalItemId(ItemStackChanged acquiredNormalItemDbId)
    {
        _acquiredNormalItemDbIdList.Add(acquiredNormalItemDbId);
    }

    public override void Clear()
    {
        // The base fields are reset before the raid lists, so after Clear the object matches a
        // freshly constructed one.
        base.Clear();
        _acquiredKaizinCardIdList.Clear();
        _acquiredPartsCardDbIdList.Clear();
        _acquiredNormalItemDbIdList.Clear();
    }
}

public class BattleMissionBattleRewardData : BattleRewardData
{
    public BattleMissionBattleRewardData()
    {
        _normalItemRewardList = new List<RewardQuantity>();
        _rewardMoney = 0;
    }

    public List<RewardQuantity> _normalItemRewardList { get; private set; }
    public int _rewardMoney { get; private set; }

    /// <summary>
    /// Each call appends, so adding the same reward twice keeps both entries.
    /// </summary>
    public void AddReward(RewardQuantity reward)
    {
        _normalItemRewardList.Add(reward);
    }

    public override void Clear()
    {
        base.Clear();
        _normalItemRewardList.Clear();
    }
}
