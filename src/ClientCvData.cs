/*
 * Holds client-side view data built from server and database values: user status, top menu data,
 * mission progress, slot spin results, battle card decks, drop items and cards. Most types are
 * plain containers filled by their constructors. Several copy incoming lists with AddRange or the
 * List constructor so each object owns its lists. The copy constructors chain through the main
 * constructors to get the same copying. The slot result classes form a hierarchy under the
 * abstract SmResultDataCv, each subclass fixing its result type, and a few methods derive values
 * on demand by looking up MissionDbMgr or PartsCardDbMgr by id.
 */
using System.Collections.Generic;
using SecureTypeForUnity;

/// <summary>
/// Being a struct, a UserDataCv is copied on assignment, so a TopMenuUiDataCv holds its own copy of
/// these values.
/// </summary>
public struct UserDataCv
{
    public UserDataCv(
        string playerName,
        int empirePoint,
        long money,
        int curEnergy,
        int maxEnergy,
        int curAccExp,
        int leaderId,
        int agitId,
        int costumeId
        )
    {
        _playerName = playerName;
        _empirePoint = empirePoint;
        _money = money;
        _curEnergy = curEnergy;
        _maxEnergy = maxEnergy;
        _curAccExp = curAccExp;
        _leaderId = leaderId;
        _agitId = agitId;
        _costumeId = costumeId;
    }

    public string _playerName;

    public int _empirePoint;

    public long _money;

    public int _curEnergy;

    public int _maxEnergy;

    public int _curAccExp;

    public int _leaderId;

    /// アジトid
    public int _agitId;

    /// 着せ替えID
    public int _costumeId;
}

/* TopMenuのUi情報 */
public class TopMenuUiDataCv
{
    /// <summary>
    /// Stores the user data by value and the card count as given.
    /// </summary>
    public TopMenuUiDataCv(
        UserDataCv userDataCv,
        int curKaizinCardCount
        )
    {
        _userDataCv = userDataCv;
        _curKaizinCardCount = curKaizinCardCount;
    }

    //コピーコンストラクタ
    public TopMenuUiDataCv(TopMenuUiDataCv topMenuUiDataCv)
    {
        // Assigning the struct field gives the new object independent values; only the player name
        // string is shared, and strings are immutable.
        _userDataCv = topMenuUiDataCv._userDataCv;
        _curKaizinCardCount = topMenuUiDataCv._curKaizinCardCount;
    }
    /// ユーザデータ
    public UserDataCv _userDataCv = new UserDataCv();

    /// 現在のカイジンカードの数
    public int _curKaizinCardCount;
}

/* カードのデータベース情報*/
public struct CardDataDb
{
    /// <summary>
    /// Database values for one card, copied as a struct on each assignment.
    /// </summary>
    public CardDataDb(
        KaizinType kaizinType,
        int maxGuts,
        int atkPower,
        int specialActionDbId,
        CommonDefine.AttackType attackType
        )
    {
        _kaizinType = kaizinType;
        _maxGuts = maxGuts;
        _atkPower = atkPower;
        _specialActionDbId = specialActionDbId;
        _attackType = attackType;
    }
    /// 改造カード属性
    public KaizinType _kaizinType;

    /// HP
    public int _maxGuts;

    /// 攻撃力
    public int _atkPower;

    /// 右ボタンのスペシャルアクションデータのId
    public int _specialActionDbId;

    public CommonDefine.AttackType _attackType;
}

/* ミッションのデータ表示用情報 */
public class MissionDataCv
{
    /// <summary>
    /// The four list arguments are copied into this object's own lists with AddRange, so later
    /// edits to the caller's lists do not show here; a null list throws ArgumentNullException.
    /// Because the copy constructor chains through here, a copy also gets new lists.
    /// </summary>
    public MissionDataCv(
        int id,
        int curConquestValue,
        long coin, 
        long prevCoin, 
        List<SecureInt> kaizinCardIdList,
        List<SecureInt> partsCardIdList,
        int missionLv,
        int accSpinCount,
        long cmSlotPatternProbDbId,
        int dropItemLv,
        SmModeType smModeType,
        int maximumModeLv,
        int leaderId,
        List<int> aquiredDnaCodeCountList,
        int missionRepeat,
        MissionEventType prevMissionEventType
   )
    {
        _missionId = id;
        _curConquestValue = curConquestValue;
        _coin = coin;
        _prevCoin = prevCoin;
        _kaizinCardIdList.AddRange(kaizinCardIdList);
        _partsCardIdList.AddRange(partsCardIdList);
        _missionLv = missionLv;
        _accSpinCount = accSpinCount;
        _cmSlotPatternProbDbId = cmSlotPatternProbDbId;
        _dropItemLv = dropItemLv;
        _smModeType = smModeType;
        _maximumModeLv = maximumModeLv;
        _leaderId = leaderId;
        _aquiredDnaCodeCountList.AddRange(aquiredDnaCodeCountList);
        _missionRepeat = missionRepeat;
        _prevMissionEventType = prevMissionEventType;
    }

    // コピーコンストラクタ
    public MissionDataCv(MissionDataCv missionDataCv)
        :this( 
            missionDataCv._missionId,
            missionDataCv._curConquestValue,
            missionDataCv._coin,
            missionDataCv._prevCoin,
            missionDataCv._kaizinCardIdList,
            missionDataCv._partsCardIdList,
            missionDataCv._missionLv,
            missionDataCv._accSpinCount,
            missionDataCv._cmSlotPatternProbDbId,
            missionDataCv._dropItemLv,
            missionDataCv._smModeType,
            missionDataCv._maximumModeLv,
            missionDataCv._leaderId,
            missionDataCv._aquiredDnaCodeCountList,
            missionDataCv._missionRepeat,
            missionDataCv._prevMissionEventType
        )
    {
    }

    public int _missionId;

    public int _curConquestValue;

    public long _coin;

    public long _prevCoin;

    public List<SecureInt> _kaizinCardIdList = new List<SecureInt>();

    public List<SecureInt> _partsCardIdList = new List<SecureInt>();

    public int _missionLv;

    public int _accSpinCount;

    /// <summary>
    /// _dropItemLv can be set only inside this class, unlike the neighbouring public fields.
    /// </summary>
    public int _dropItemLv{get; private set;}

    public long _cmSlotPatternProbDbId;

    public SmModeType _smModeType;

    public int _maximumModeLv;

    public int _leaderId;

    public List<int> _aquiredDnaCodeCountList = new List<int>();

    public int _missionRepeat;
    public MissionEventType _prevMissionEventType;

    /// ミッションをクリアしているか
    public bool IsCleared()
    {
        // Looks up the mission's database entry by id on each call, then asks it for the conquest
        // value needed at the current mission level.
        MissionDbData missionDbData = MissionDbMgr.Instance.GetMissionDbData(_missionId);
        int clearMissionValue = missionDbData.GetConquestValue(_missionLv);

        // Cleared means exactly equal: with a clear value of 100, a current value of 100 returns
        // true, while 99 or 101 returns false.
        return (_curConquestValue == clearMissionValue);
    }
}

/* ミッションリストのItemのUIデータ */
// 一旦ミッションIdのみを保持
public class MissionListItemUiData
{
    /// <summary>
    /// Wraps only the mission database id.
    /// </summary>
    public MissionListItemUiData(int id)
    {
        _missionDbId = id;
    }

    public int _missionDbId;
}

/* ステージの表示情報データ */
public struct StageDataCv
{
    // 初期化
    public StageDataCv(
        long id,
        int no
    )
    {
        _id = id;
        _no = no;
    }

    public long _id;

    public int _no;
}

/// <summary>
/// Base for slot spin results; each subclass passes a fixed SmResultType to this constructor.
/// </summary>
public abstract class SmResultDataCv
{
    /// <summary>
    /// A null slot list leaves _slotIdDataList empty rather than null; a non-null one is copied in.
    /// </summary>
    public SmResultDataCv(
        SmResultType smResultType,
		int slotPatternId,
        List<SlotIdData> slotIdDataList,
        SlotMatchLineType slotMatchLine
    )
    {
        _smResultType = smResultType;
		_slotPatternId = slotPatternId;
		if (slotIdDataList != null)
        {
            _slotIdDataList.AddRange(slotIdDataList);
		}
        _slotMatchLine = slotMatchLine;
    }

    public SmResultType _smResultType;

	public int _slotPatternId;

	public List<SlotIdData>	_slotIdDataList = new List<SlotIdData>();

	public SlotMatchLineType _slotMatchLine;
	
    /// <summary>
    /// Left null here; TacticsMachResultCvData assigns it, and only when given a non-null
    /// dictionary.
    /// </summary>
    public Dictionary<SlotMatchLineType, List<SlotIdData>> _slotDataListDict;

	/// <summary>
	/// Stays -1 unless TacticsMachResultCvData overwrites it.
	/// </summary>
	public int _nextSlotPatternIdPredicted = -1;

    /// <summary>
    /// No constructor here sets _coinAfterSpin or _cardDataCvList; they start at 0 and as an empty
    /// list until assigned.
    /// </summary>
    public long _coinAfterSpin;
	
    public List<CardDataCv> _cardDataCvList = new List<CardDataCv>();
}

/* スロットモードのデータ表示用情報 */
public class SmModeData
{
    public SmModeData(
        SmModeType smModeType,
        int maximumModeLv
        )
    {
        _smModeType = smModeType;
        _maximumModeLv = maximumModeLv;
    }

    public SmModeType _smModeType;

    public int _maximumModeLv;
}

/* 改造カードのCV情報 */
public class BattleKaizinCardCvData
{
    public BattleKaizinCardCvData(
        int kzCardSetIndex,
        int battleSlotIndex,
        BattleKaizinCardData battlekaizinCardData
        )
    {
        _kzCardSetIndex = kzCardSetIndex;
        _battleSlotIndex = battleSlotIndex;
        _battlekaizinCardData = battlekaizinCardData;
    }
    //バトルミッション以外では０（カードセットは１つずつしかないため）
    //バトルミッションで出撃する場合は、TopMenu以下の値から判断する
    public int _kzCardSetIndex { get; private set; }
    //バトルミッション以外では０（パーツソケットのIndexが０はじまりのため）
    //バトルミッションで出撃する場合は、BattleMission以下の値から判断する
    public int _battleSlotIndex { get; private set; }
    public BattleKaizinCardData _battlekaizinCardData { get; private set; }

    /* カードデータCOntrolProto表示用情報取得メソッド */
    public KaizinCardDataCv GetKaizinCardDataCv()
    {
        // BattleKaizinCardBaseではPartsSockは手持ちから引っぱるほかslotIndexで区別するので空をいれておく
        return new KaizinCardDataCv( 
            _battlekaizinCardData._no, 
            _battlekaizinCardData._id,
            false, // 今からumとかdcの状態を知らせることはないので false
            null,
            _battlekaizinCardData._skillLv,
            0,
            0,
            0L,
            false, // SP用。毒かどうか。今はもう見ないので空
            SupporterType.None,
            null,
            KaizinCardLockType.None
            );
    }
}

/* 改造カード配置のCV情報 */
//現状実装の都合上、KaizinCardBaseListを再度Listで囲んでいる。
//BattleKaizinCardSetCvDataListまでデータをもたせて、パーティを切り替える
public class BattleKaizinCardSetCvData
{
    /// <summary>
    /// Copies the card list into a new list, so the set does not share the caller's list object,
    /// though the card objects themselves are shared.
    /// </summary>
    public BattleKaizinCardSetCvData
        (
        List<BattleKaizinCardCvData> battleKaizinCardCvDataList
        )
    {
        _battleKaizinCardCvDataList = new List<BattleKaizinCardCvData>();
        _battleKaizinCardCvDataList.AddRange(battleKaizinCardCvDataList);
    }

    public List<BattleKaizinCardCvData> _battleKaizinCardCvDataList { get; private set; }
}

public class BattleKaizinCardDeckData
{    
    /// <summary>
    /// Both outer lists are copied into new lists, but the contained set and card objects are
    /// shared with the source.
    /// </summary>
    public BattleKaizinCardDeckData
        (
        List<BattleKaizinCardSetCvData> battleKaizinCardSetCvDataList,
        List<BattleKaizinCardCvData> battleKaizinCardCvDataList,
        int curGuts,
        int maxGuts
        )
    {
        _battleKaizinCardSetCvDataList = new List<BattleKaizinCardSetCvData>(battleKaizinCardSetCvDataList);
        _battleKaizinCardCvDataList = new List<BattleKaizinCardCvData>(battleKaizinCardCvDataList);
        // Because the copy constructor chains through here, a copied deck also starts at set 0
        // instead of keeping the source's selection.
        _curKaizinCardSetIndex = 0; //デフォルトは０番
        _curGuts = curGuts;
        _maxGuts = maxGuts;
    }

    //コピーコンストラクタ
    public BattleKaizinCardDeckData(BattleKaizinCardDeckData deckData)
        :this(
         deckData._battleKaizinCardSetCvDataList,
         deckData._battleKaizinCardCvDataList,
         deckData._curGuts,
         deckData._maxGuts
            )
    {
    }

    //選択中のバトルミッションの改造カードセットのデータリストを一時保存
    public List<BattleKaizinCardSetCvData> _battleKaizinCardSetCvDataList { get; private set; }
    //選択中のバトルミッションの改造カードデッキのデータリストを一時保存
    public List<BattleKaizinCardCvData> _battleKaizinCardCvDataList { get; private set; }
    //選択中のバトルミッションの改造カードセットのIndex
    public int _curKaizinCardSetIndex { get; private set; }
    //現在のグッツ
    public int _curGuts { get; private set; }
    //最大hp
    public int _maxGuts { get; private set; }
    /// 現在選択中のカードセットのデータを返す
    public BattleKaizinCardSetCvData GetCurKaizinCardSetCvData()
    {
        // Indexes the set list by the selected index; an index outside the list throws
        // ArgumentOutOfRangeException.
        return _battleKaizinCardSetCvDataList[_curKaizinCardSetIndex];
    }

    /// <summary>
    /// Stores the index without a range check; it is only checked when GetCurKaizinCardSetCvData
    /// reads the list.
    /// </summary>
    public void SetCurKaizinCardSetIndex(int index)
    {
        _curKaizinCardSetIndex = index;
    }

    /* 最大GUTSの数を取得 */
    public int GetMaxGuts()
    {
        return _maxGuts;
    }

    /* GUTSの数を取得 */
    public int GetCurGuts()
    {
        return _curGuts;
    }

    public void GetBattleKaizinCardCvDataList(out List<BattleKaizinCardCvData> cardList)
    {
        // Hands out a fresh copy of the list through the out parameter, so callers can add or
        // remove entries without changing the deck.
        cardList = new List<BattleKaizinCardCvData>(_battleKaizinCardCvDataList);
    }
}

public class AideDnaBattleResultCvData
{
    /* バトル結果の情報を返す */
    public AideDnaBattleResultCvData(
        long msgId,
        int strikeLogType,
        long time
        )
    {
        _msgId = msgId;
        _strikeLogType = strikeLogType;
        _time = time;
    }

    /* メッセージID */
    public long _msgId { get; private set; }

    /* StrikeLogType */
    public int _strikeLogType { get; private set; }

    public long _time { get; private set; }
}

/// <summary>
/// Fixes the result type to SmResultType.CmResult and adds the reward values, current energy and
/// conquest event data to the base spin data.
/// </summary>
public class CmResultDataCv : SmResultDataCv
{
    public CmResultDataCv(
        MissionEventType missionEventType,
        int slotPatternId,
		List<SlotIdData> slotIdDataList,
		SlotMatchLineType slotMatchLine,
        long rewardMoney,
        int rewardExp,
        int rewardConquestValue,
        int curEnergy,
        ConquestEventCvData conquestEventCvData
        )
        : base(SmResultType.CmResult, slotPatternId, slotIdDataList, slotMatchLine)
    {
        _missionEventType = missionEventType;
		_slotPatternId = slotPatternId;
        _rewardMoney = rewardMoney;
        _rewardExp = rewardExp;
        _rewardConquestValue = rewardConquestValue;
        _curEnergy = curEnergy;
        _conquestEventCvData = conquestEventCvData;
    }

	public MissionEventType _missionEventType;

	public long _rewardMoney;

    public int _rewardExp;

    public int _rewardConquestValue;

    public int _curEnergy;

    public ConquestEventCvData _conquestEventCvData { get; private set; }
}

/// <summary>
/// Adds nothing to CmResultDataCv; the constructor forwards every argument, so the two differ only
/// by type.
/// </summary>
public class MissionEventSvResultDataCv : CmResultDataCv
{
    public MissionEventSvResultDataCv(
        MissionEventType missionEventType,
        int slotPatternId,
		List<SlotIdData> slotIdDataList,
		SlotMatchLineType slotMatchLine,
        long rewardMoney,
        int rewardExp,
        int rewardConquestValue,
        int curEnergy,
        ConquestEventCvData conquestEventCvData
        )
        : base(missionEventType, slotPatternId, slotIdDataList, slotMatchLine, rewardMoney, rewardExp, rewardConquestValue, curEnergy, conquestEventCvData)
    {

    }
}
public class AcdBattleSmResultDataCv : CmResultDataCv
{
    public AcdBattleSmResultDataCv(
        MissionEventType missionEventType,
        int slotPatternId,
		List<SlotIdData> slotIdDataList,
		SlotMatchLineType slotMatchLine,
        long rewardMoney,
        int rewardExp,
        int rewardConquestValue,
        int curEnergy,
        ConquestEventCvData conquestEventCvData,
        List<KaizinCardData> kaizinCardList
        )
        : base(missionEventType, slotPatternId, slotIdDataList, slotMatchLine, rewardMoney, rewardExp, rewardConquestValue, curEnergy, conquestEventCvData)
    {
        // Copies the card list into this object's own list; a null list throws
        // ArgumentNullException.
        _kaizinCardList.AddRange(kaizinCardList);
    }

    public List<KaizinCardData> _kaizinCardList = new List<KaizinCardData>();
}

public struct UserRewardData
{
    public UserRewardData(
        int exp,
        long money
        )
    {
        _exp = exp;
        _money = money;
    }

    public int _exp;

    public long _money;
}

public class MissionEventCvData
{
    public MissionEventCvData(
        MissionEventType type,
        SecureInt id
        )
    {
        _type = type;
        _id = id;
    }

    public MissionEventType _type;

    public SecureInt _id;
}

public class AcdBattleEventCvData : MissionEventCvData
{
    /// <summary>
    /// The base always receives MissionEventType.AcdBattle, so _type reads AcdBattle whatever the
    /// type argument is; the int id becomes a SecureInt through that type's conversion.
    /// </summary>
    public AcdBattleEventCvData(
        MissionEventType type,
        int id,
        float lv
        )
        : base(MissionEventType.AcdBattle, id)
    {
        _lv = lv;
    }
    public float _lv;
}

/* ドロップアイテムのデータ */
public struct DropItemData
{
    public DropItemData(
        CardType type,
        SecureInt id
        )
    {
        _type = type;
        _id = id;
    }

    // カードタイプ
    public CardType _type;

    // カードID
    public SecureInt _id;
}

/* ドロップアイテムの数のデータ */
public struct DropItemCountData
{
    public DropItemCountData(
        CardType cardType,
        RarityType rarityType,
        int count
        )
    {
        _cardType = cardType;
        _rarityType = rarityType;
        _count = count;
    }

    // カードタイプ
    public CardType _cardType;

    // レアリティ
    public RarityType _rarityType;

    // カード枚数
    public int _count;
}

/* 状態のGDS情報 */
public class StateCvData
{
    /// <summary>
    /// Identifies an actor by type and number together with a state database id, all settable only
    /// here.
    /// </summary>
    public StateCvData(
        ActorType actorType,
        long no,
        int kaizinCardStateDbId
        )
    {
        _actorType = actorType;
        _no = no;
        _kaizinCardStateDbId = kaizinCardStateDbId;
    }

    public ActorType _actorType{get;private set;}

    public long _no{get;private set;}

    public int _kaizinCardStateDbId { get; private set; }
}

/* タクティクスマッチ結果解析用データ */
public class TacticsMachResultCvData : SmResultDataCv
{
    public TacticsMachResultCvData(
        int slotPatternId,
        List<SlotIdData> slotIdDataList,
        SlotMatchLineType slotMatchLine,
        Dictionary<SlotMatchLineType, List<SlotIdData>> slotDataListDict,
        int nextSlotPatternIdPredicted,
        List<ActionCvData> actionDataSetCvList,
        float allOutAttackValue
    )
        : base(SmResultType.TmResult, slotPatternId, slotIdDataList, slotMatchLine)
    {
        // A null action list leaves _actionCvDataList null, unlike the base slot list, which
        // becomes empty; a non-null list is copied.
        if (actionDataSetCvList != null)
        {
            //コピー
            _actionCvDataList = new List<ActionCvData>();
            _actionCvDataList.AddRange(actionDataSetCvList);
        }
        else
        {
            _actionCvDataList = null;
        }

        if (slotDataListDict != null)
        {
            // The dictionary is kept by reference, so it is shared with the caller.
            _slotDataListDict = slotDataListDict;
        }

        _nextSlotPatternIdPredicted = nextSlotPatternIdPredicted;
        
        // Goes through the same setter that is used for later updates, so the value is always set
        // one way.
        UpdateAllOutAttackValue(allOutAttackValue);
    }
	public List<ActionCvData> _actionCvDataList { get; private set; }
    public float _allOutAttackValue { get; private set; }

    public void UpdateAllOutAttackValue(float allOutAttackValue)
    {
        //フィーバーシーンを挟んだ場合、再計算が必要になるために値が増えうるので都度更新可能に対応しておく
        _allOutAttackValue = allOutAttackValue;
    }
}

public class CardCvData
{
    /// <summary>
    /// Base for card view data; PartsCardDataCv passes CardType.PartsCard here.
    /// </summary>
    public CardCvData( CardType cardType, long no, int id, bool isEquipped )
    {
        _cardType = cardType;
        _no = no;
        _id = id;
        _isEquipped = isEquipped;
    }

    public CardType _cardType;

    public long _no;

    public int _id;

    //装備されているか
    public bool _isEquipped;
}

public class PartsSockCv
{
    /// <summary>
    /// The -1 default on _id is replaced by this constructor's argument.
    /// </summary>
    public PartsSockCv(int id, int exp, int amt)
    {
        _id = id;
        _exp = exp;
        _amt = amt;
    }

    public int _exp;

	public int _amt;

    public int _id = -1;
}

public class PartsCardDataCv : CardCvData
{
    // 初期化
    public PartsCardDataCv(
        long no,
        int id,
        bool isEquipped,
        long acquiredTime = 0 )
        : base(CardType.PartsCard, no, id, isEquipped)
    {
        _acquiredTime = acquiredTime;
    }

    public long _acquiredTime { get; private set; } //入手時刻

    /* 攻撃力の取得 */
    public int GetOffensePower()
    {
        // Each getter looks the card up in PartsCardDbMgr by _id on every call instead of caching
        // the entry.
        PartsCardDataDb partsCardDataDb = PartsCardDbMgr.Instance.GetPartsCardDataDb(_id);
        return partsCardDataDb.offensePower;
    }

    /* 防御力の取得 */
    public int GetDefensePower()
    {
        PartsCardDataDb partsCardDataDb = PartsCardDbMgr.Instance.GetPartsCardDataDb(_id);
        return partsCardDataDb.defensePower;
    }

    /* BCの取得 */
    public int GetBc()
    {
        PartsCardDataDb partsCardDataDb = PartsCardDbMgr.Instance.GetPartsCardDataDb(_id);
        // BC comes from the entry's tacticalPoint field.
        return partsCardDataDb.tacticalPoint;
    }

    /* パーツカードの強さの取得 表示用*/
    public int GetPartsCardAbility()
    {
        // Starts at 0, which is returned for any category other than the three below.
        int ability = 0;
        PartsCategory category = this.GetPartsCategory();
        // Picks the stat by category: Weapon gives offense power, Armor gives defense power, and
        // Accessory gives the BC value. Each branch does its own lookup, so one call reads the
        // database entry twice.
        switch (category)
        {
            case PartsCategory.Weapon:
                ability = this.GetOffensePower();
                break;
            case PartsCategory.Armor:
                ability = this.GetDefensePower();
                break;
            case PartsCategory.Accessory:
                ability = this.GetBc();
                break;
            default:
                break;
        }

        return ability;
    }

    /* パーツカードのカテゴリを取得 */
    public PartsCategory GetPartsCategory()
    {
        PartsCardDataDb partsCardDataDb = PartsCardDbMgr.Instance.GetPartsCardDataDb(_id);
        // The stored partsCategory number is cast straight to PartsCategory; a number outside the
        // enum still casts and falls to the default branch of GetPartsCardAbility.
        return (PartsCategory)partsCardDataDb.partsCategory;
    }
}
