/*
 * Holds the event payload types that ClCvEventMgr passes around for battles, card and parts
 * equipment, rankings, costumes, bases, card enhancement and the shop. The types are nested in the
 * class, so callers name them through it. Most of them only store their constructor arguments, as
 * read-only properties or as public fields that any holder can change. List arguments are handled
 * in two ways. Some constructors copy the elements into a list of their own with AddRange, and
 * others keep the caller's reference, so later edits to the source list show up only in the second
 * kind.
 */
using System;
using System.Collections.Generic;
using Entity;

public partial class ClCvEventMgr {
  #region 全体出撃ポイント取得 結果
  public partial class ResAllOutAttackEventArgs : EventArgs {
    /// <summary>
    /// No constructor sets this value here, and the setter is private, so only code inside this
    /// class can assign it; a reader before any assignment sees 0.
    /// </summary>
    public float _curAllOutAttackValue { get; private set; }
  }
  #endregion 

  #region アクティビティノーマルアイテム取得 結果
  public class ResActivityBattleNormalItemsEventArgs : EventArgs {
    /// <summary>
    /// Keeps the caller's list reference instead of copying it, so items that are added or removed
    /// through the original list show up here too, and a null argument is stored as null.
    /// </summary>
    public ResActivityBattleNormalItemsEventArgs( List<int> activityNormalItems ) {
      _activityNormalItems = activityNormalItems;
    }
    public List<int> _activityNormalItems;
  }
  #endregion 

  #region ACDバトル 依頼
  public class ReqEnterAcdBattleEventArgs : EventArgs {
    /// <summary>
    /// Both save-data arguments default to null, so a call that passes neither leaves
    /// _inGameSaveData and _battleSaveData null, and readers must check them before use.
    /// </summary>
    public ReqEnterAcdBattleEventArgs( List<BattleKaizinCardData> opponentBattleKaizinCardDataList, int missionId, int cmSlotPatternDbId, bool receivedRaidPush, InGameSaveData inGameSaveData = null, BattleSaveData battleSaveData = null ) {
      // Copies the opponent cards into the field's own list, so the caller may clear or reuse its
      // list afterwards; because AddRange is used, a null list throws ArgumentNullException
      // instead of being stored.
      _opponentKaizinCardList.AddRange( opponentBattleKaizinCardDataList );
      _missionId = missionId;
      _cmSlotPatternDbId = cmSlotPatternDbId;
      _receivedRaidPush = receivedRaidPush;
      _inGameSaveData = inGameSaveData;
      _battleSaveData = battleSaveData;
    }
    /// <summary>
    /// Field initializers run before the constructor body, so the list exists when AddRange fills
    /// it; it stays a public field that any holder can replace or edit.
    /// </summary>
    public List<BattleKaizinCardData> _opponentKaizinCardList = new List<BattleKaizinCardData>();
    public InGameSaveData _inGameSaveData { get; private set; }
    public BattleSaveData _battleSaveData { get; private set; }
    public int _cmSlotPatternDbId;
    public int _missionId;
    // enterAcdBattle時点で、プッシュの受信がされることは無いと思うが、、、
    public bool _receivedRaidPush;
  }
  #endregion

  #region ACDバトル 結果
  public class ResEnterAcdBattleEventArgs : EventArgs {
    /// <summary>
    /// Stores the UI data reference as given, with no null check.
    /// </summary>
    public ResEnterAcdBattleEventArgs( AcdBattleUiData acdBattleUiData ) {
      _acdBattleUiData = acdBattleUiData;
    }
    public AcdBattleUiData _acdBattleUiData;
  }
  #endregion

  #region ACDバトル 離脱依頼
  public class ReqExitAcdBattleEventArgs : EventArgs {
    /// <summary>
    /// This exit request carries a full BattleResultData object, while the boss, strike and ranking
    /// exit requests further down carry only a BattleResultType.
    /// </summary>
    public ReqExitAcdBattleEventArgs( BattleType battleType, BattleResultData battleResultData ) {
      _battleType = battleType;
      _battleResultData = battleResultData;
    }
    public BattleType _battleType { get; private set; }
    public BattleResultData _battleResultData { get; private set; }
  }
  #endregion

  #region ACDバトル 離脱結果
  public class ResExitAcdBattleEventArgs : EventArgs {
    /// <summary>
    /// changedCoin is a long, as in the retreat results, so changes beyond the int range still fit;
    /// it is stored with no sign or range check.
    /// </summary>
    public ResExitAcdBattleEventArgs( BattleType battleType, BattleResultType battleResultType, long changedCoin ) {
      _battleType = battleType;
      _battleResultType = battleResultType;
      _changedCoin = changedCoin;
    }
    public BattleType _battleType { get; private set; }
    public BattleResultType _battleResultType { get; private set; }
    public long _changedCoin { get; private set; }
  }
  #endregion

  #region ACDバトル 撤退結果
  public class ResRetreatAcdBattleEventArgs : EventArgs {
    /// <summary>
    /// Carries only the coin change, with no battle type or result type, unlike the exit result
    /// above.
    /// </summary>
    public ResRetreatAcdBattleEventArgs( long changedCoin ) {
      _changedCoin = changedCoin;
    }
    public long _changedCoin { get; private set; }
  }
  #endregion

  #region チュートリアルバトル リワード
  public class TutorialBattleRewardEventArgs : EventArgs {
    /// <summary>
    /// Stores the reward object by reference; handlers see any later change made to it.
    /// </summary>
    public TutorialBattleRewardEventArgs( MiscCmd_CardReward cardReward ) {
      _cardReward = cardReward;
    }
    public MiscCmd_CardReward _cardReward;
  }
  #endregion

  #region ボスバトル 入場依頼
  public class ReqEnterBossBattleEventArgs : EventArgs {
    /// <summary>
    /// isContinue defaults to false, so a call that passes only a mission id builds a request with
    /// the flag off.
    /// </summary>
    public ReqEnterBossBattleEventArgs( int missionId, bool isContinue = false ) {
      _missionId = missionId;
      _isContinue = isContinue;
    }
    public int  _missionId;
    public bool _isContinue; // 続きから
  }
  #endregion

  #region ボスバトル 入場結果
  public class ResEnterBossBattleEventArgs : EventArgs {
    public ResEnterBossBattleEventArgs( BossBattleUiData uiData ) {
      // The argument is stored under the property name _bossBattleUiDataNew; the private setter
      // keeps handlers from swapping it after construction.
      _bossBattleUiDataNew = uiData;
    }
    public BossBattleUiData _bossBattleUiDataNew { get; private set; }
  }
  #endregion

  #region ボスバトル 離脱依頼
  public class ReqExitBossBattleEventArgs : EventArgs {
    /// <summary>
    /// The boss exit request and the boss exit result below have the same two fields, a battle type
    /// and an outcome, with no coin change or result data object.
    /// </summary>
    public ReqExitBossBattleEventArgs( BattleType battleType, BattleResultType battleResultType ) {
      _battleType = battleType;
      _battleResultType = battleResultType;
    }
    public BattleType _battleType { get; private set; }
    public BattleResultType _battleResultType { get; private set; }
  }
  #endregion

  #region ボスバトル 離脱結果
  public class ResExitBossBattleEventArgs : EventArgs {
    public ResExitBossBattleEventArgs( BattleType battleType, BattleResultType battleResultType ) {
      _battleType = battleType;
      _battleResultType = battleResultType;
    }
    public BattleType _battleType { get; private set; }
    public BattleResultType _battleResultType { get; private set; }
  }
  #endregion

  #region レイドバトル 入場依頼
  public class ReqEnterRaidBattleEventArgs : EventArgs {
    /// <summary>
    /// Both values become read-only properties; curConquestValue is taken as given, with no range
    /// check.
    /// </summary>
    public ReqEnterRaidBattleEventArgs( bool receivedRaidPush, int  curConquestValue ) {
      _receivedRaidPush = receivedRaidPush;
      _curConquestValue = curConquestValue;
    }

    public bool       _receivedRaidPush { get; private set; }
    public int        _curConquestValue { get; private set; }
  }
  #endregion

  #region レイドバトル 入場結果
  public class ResEnterRaidBattleEventArgs : EventArgs {
    public ResEnterRaidBattleEventArgs( RaidBattleUiData raidBattleUiData ) {
      _raidBattleUiData = raidBattleUiData;
    }
    public RaidBattleUiData _raidBattleUiData;
  }
  #endregion


  #region レイドバトル 離脱依頼
  public class ReqExitRaidBattleEventArgs : EventArgs {
    public ReqExitRaidBattleEventArgs( BattleType battleType, BattleResultData battleResultData ) {
      _battleType = battleType;
      _battleResultData = battleResultData;
    }
    public BattleType _battleType { get; private set; }
    public BattleResultData _battleResultData { get; private set; }
  }
  #endregion

  #region レイドバトル 離脱結果
  public class ResExitRaidBattleEventArgs : EventArgs {
    /// <summary>
    /// Holds the same type, outcome and coin change as the ACD exit result, plus the _pushSent
    /// flag, which makes it the only exit result here with a fourth value.
    /// </summary>
    public ResExitRaidBattleEventArgs( BattleType battleType, BattleResultType battleResultType, long changedCoin, bool pushSent ) {
      _battleType = battleType;
      _battleResultType = battleResultType;
      _changedCoin = changedCoin;
      _pushSent = pushSent;
    }
    public BattleType _battleType { get; private set; }
    public BattleResultType _battleResultType { get; private set; }
    public long _changedCoin { get; private set; }
    public bool _pushSent { get; private set; }
  }
  #endregion

  #region レイドバトル 撤退結果
  public class ResRetreatRaidBattleEventArgs : EventArgs {
    /// <summary>
    /// Same shape as the ACD retreat result: a single long coin change and nothing else.
    /// </summary>
    public ResRetreatRaidBattleEventArgs( long changedCoin ) {
      _changedCoin = changedCoin;
    }
    public long _changedCoin { get; private set; }
  }
  #endregion

  #region リーダーデータ結果
  public class ResLeaderDataCvEventArgs : EventArgs {
    /// <summary>
    /// Stores the leader data by reference, with no null check.
    /// </summary>
    public ResLeaderDataCvEventArgs( LeaderDataCv leaderDataCv ) {
      _leaderDataCv = leaderDataCv;
    }
    public LeaderDataCv _leaderDataCv;
  }
  #endregion
  #region 装備パーツデータ結果
  public class ResEquipPartsCardDataEventArgs : EventArgs {
    public ResEquipPartsCardDataEventArgs( Dictionary<PartsCategory, PartsCardDataCv> partsCardDataCvDic ) {
      // Builds a new dictionary from the argument, so adding or removing categories in the source
      // later does not change this payload, but the PartsCardDataCv values are shared references.
      // A null argument throws ArgumentNullException.
      _partsCardDataCvDic = new Dictionary<PartsCategory, PartsCardDataCv>( partsCardDataCvDic );
    }
    public Dictionary<PartsCategory, PartsCardDataCv> _partsCardDataCvDic;
  }
  #endregion
  #region 装備搭乗機データ結果
  public class ResEquipKaizinCardDataEventArgs : EventArgs {
    public ResEquipKaizinCardDataEventArgs( List<KaizinCardDataCv> kaizinCardDataCvList ) {
      // Copies the cards into the field's own list; a null argument throws ArgumentNullException.
      _kaizinCardDataCvList.AddRange( kaizinCardDataCvList );
    }
    public List<KaizinCardDataCv> _kaizinCardDataCvList = new List<KaizinCardDataCv>();
  }
  #endregion
  #region 搭乗機カードリスト結果
  public class ResKaizinCardListEventArgs : EventArgs {
    public ResKaizinCardListEventArgs( List<KaizinCardDataCv> kaizinCardDataCvList, int maxKaizinCardCount ) {
      // Nothing here compares the list size with maxKaizinCardCount, so for example twelve cards
      // and a maximum of ten are both stored as given.
      _kaizinCardEquipDataCvList.AddRange( kaizinCardDataCvList );
      _maxKaizinCardCount = maxKaizinCardCount;
    }
    public List<KaizinCardDataCv> _kaizinCardEquipDataCvList = new List<KaizinCardDataCv>();
    public int _maxKaizinCardCount { get; private set; }
  }
  #endregion 
  
  #region 搭乗機カード装備依頼
  public class EquipKaizinCardEventArgs : EventArgs {
    /// <summary>
    /// directEquipFromInventory defaults to false; equipSlotIndex is stored with no range check, so
    /// the receiver has to validate it against the slots that exist.
    /// </summary>
    public EquipKaizinCardEventArgs( long kaizinCardNo, int equipSlotIndex, bool directEquipFromInventory = false ) {
      _kaizinCardNo = kaizinCardNo;
      _equipSlotIndex = equipSlotIndex;
      _directEquipFromInventory = directEquipFromInventory;
    }
    public long _kaizinCardNo;
    public int  _equipSlotIndex;
    public bool _directEquipFromInventory; // combine, evolve, extendしたもの
  }
  #endregion 
  #region 搭乗機カード装備解除依頼
  public class UnequipKaizinCardEventArgs : EventArgs {
    /// <summary>
    /// Names the card by number only, with no slot index, unlike the equip request above.
    /// </summary>
    public UnequipKaizinCardEventArgs( long kaizinCardNo ) {
      _kaizinCardNo = kaizinCardNo;
    }
    public long _kaizinCardNo;
  }
  #endregion 
  #region パーツカードリスト結果
  public class ResPartsCardListEventArgs : EventArgs {
    public ResPartsCardListEventArgs( List<PartsCardDataCv> partsCardDataCvList ) {
      // Copies the parts cards into the field's own list; a null argument throws
      // ArgumentNullException.
      _partsCardEquipDataCvList.AddRange( partsCardDataCvList );
    }
    public List<PartsCardDataCv> _partsCardEquipDataCvList = new List<PartsCardDataCv>();
  }
  #endregion 
  #region パーツカード装備依頼
  public class EquipPartsCardEventArgs : EventArgs {
    /// <summary>
    /// Names the parts card by number only; no category or slot travels with the request.
    /// </summary>
    public EquipPartsCardEventArgs( long partsCardNo ) {
      _partsCardNo = partsCardNo;
    }
    public long _partsCardNo;
  }
  #endregion 
  #region パーツカード装備解除依頼
  public class UnequipPartsCardEventArgs : EventArgs {
    public UnequipPartsCardEventArgs( long partsCardNo ) {
      _partsCardNo = partsCardNo;
    }
    public long _partsCardNo;
  }
  #endregion 
  #region 最近使用したDNAセット結果
  public class ResRecentDnaSetEventArgs : EventArgs {
    /// <summary>
    /// Stores the set by reference as a read-only property.
    /// </summary>
    public ResRecentDnaSetEventArgs( DnaSetCvData dnaSetCvData ) {
      _dnaSetCvData = dnaSetCvData;
    }
    public DnaSetCvData _dnaSetCvData { get; private set; }
  }
  #endregion 
  #region 標的リスト依頼
  public class ReqStrikeTargetEventArgs : EventArgs {
    /// <summary>
    /// Stores the code data by reference as a read-only property.
    /// </summary>
    public ReqStrikeTargetEventArgs( DnaCodeCvData dnaCodeCvData ) {
      _dnaCodeCvData = dnaCodeCvData;
    }
    public DnaCodeCvData _dnaCodeCvData { get; private set; }
  }
  #endregion 
  #region 標的リスト結果
  public class ResStrikeTargetEventArgs : EventArgs {
    /// <summary>
    /// Copies the target list but keeps the DnaSetCvData reference, so the targets and their set
    /// travel together in one payload.
    /// </summary>
    public ResStrikeTargetEventArgs( List<StrikeTargetDataCv> strikeTargetDataCvList, DnaSetCvData dnaSetCvData ) {
      _strikeTargetDataCvList.AddRange( strikeTargetDataCvList );
      _dnaSetCvData = dnaSetCvData;
    }
    public List<StrikeTargetDataCv> _strikeTargetDataCvList = new List<StrikeTargetDataCv>();
    public DnaSetCvData _dnaSetCvData { get; private set; }
  }
  #endregion 
  #region ストライクバトル 依頼
  public class ReqEnterStrikeBattleEventArgs : EventArgs {
    /// <summary>
    /// Entry needs the set id, the code id and the chosen target's detail data; all three are
    /// read-only after construction.
    /// </summary>
    public ReqEnterStrikeBattleEventArgs( int dnaSetDbId, int dnaCodeDbId, PvpTargetDetailData pvpTargetDetailData ) {
      _dnaSetDbId = dnaSetDbId;
      _dnaCodeDbId = dnaCodeDbId;
      _pvpTargetDetailData = pvpTargetDetailData;
    }
    public int                _dnaSetDbId { get; private set; }
    public int                _dnaCodeDbId { get; private set; }
    public PvpTargetDetailData  _pvpTargetDetailData { get; private set; }
  }
  #endregion 
  #region ストライクバトル 結果
  public class ResEnterStrikeBattleEventArgs : EventArgs {
    /// <summary>
    /// pvpBattleUiData defaults to null, so a result built from an error code alone has no UI data,
    /// and handlers must check for null before using it.
    /// </summary>
    public ResEnterStrikeBattleEventArgs( ClientErrorCode clientErrorCode, PvpBattleUiData pvpBattleUiData = null ) {
      _clientErrorCode = clientErrorCode;
      _pvpBattleUiData = pvpBattleUiData;
    }
    public ClientErrorCode _clientErrorCode { get; private set; }
    public PvpBattleUiData _pvpBattleUiData { get; private set; }
  }
  #endregion 
  #region ストライクバトル 離脱依頼
  public class ReqExitStrikeBattleEventArgs : EventArgs {
    /// <summary>
    /// The strike exit request and the result below hold the same battle type and outcome pair.
    /// </summary>
    public ReqExitStrikeBattleEventArgs( BattleType battleType, BattleResultType battleResultType ) {
      _battleType = battleType;
      _battleResultType = battleResultType;
    }
    public BattleType _battleType { get; private set; }
    public BattleResultType _battleResultType { get; private set; }
  }
  #endregion 
  #region ストライクバトル 離脱結果
  public class ResExitStrikeBattleEventArgs : EventArgs {
    public ResExitStrikeBattleEventArgs( BattleType battleType, BattleResultType battleResultType ) {
      _battleType = battleType;
      _battleResultType = battleResultType;
    }
    public BattleType _battleType { get; private set; }
    public BattleResultType _battleResultType { get; private set; }
  }
  #endregion 
  #region 標的詳細データ取得依頼
  public class ReqStrikeTargetDetailDataEventArgs : EventArgs {
    /// <summary>
    /// The two database ids are ints and the player id is a long; none of them is checked here.
    /// </summary>
    public ReqStrikeTargetDetailDataEventArgs( int dnaSetDbId, int dnaCodeDbId, long playerId ) {
      _dnaSetDbId = dnaSetDbId;
      _dnaCodeDbId = dnaCodeDbId;
      _playerId = playerId;
    }
    public int _dnaSetDbId { get; private set; }
    public int _dnaCodeDbId { get; private set; }
    public long _playerId { get; private set; }
  }
  #endregion 
  #region 標的詳細データ取得結果
  public class ResStrikeTargetDetailDataEventArgs : EventArgs {
    /// <summary>
    /// Returns both ids next to the detail data, so a handler can match the response to the ids in
    /// the request that asked for it.
    /// </summary>
    public ResStrikeTargetDetailDataEventArgs( int dnaSetDbId, int dnaCodeDbId, PvpTargetDetailData pvpTargetDetailData ) {
      _dnaSetDbId = dnaSetDbId;
      _dnaCodeDbId = dnaCodeDbId;
      _pvpTargetDetailData = pvpTargetDetailData;
    }
    public int                  _dnaSetDbId { get; private set; }
    public int                  _dnaCodeDbId { get; private set; }
    public PvpTargetDetailData  _pvpTargetDetailData { get; private set; }
  }
  #endregion 

  #region 戦闘結果 依頼
  public class ReqBattleResultEventArgs : EventArgs {
    /// <summary>
    /// Carries an EventHandlerWithArgs next to the retreat flag, so the receiver has a handler it
    /// can call with its answer; the handler is stored with no null check.
    /// </summary>
    public ReqBattleResultEventArgs( bool isRetreat, EventHandlerWithArgs handleResBattleResultEvent ) {
      _handleResBattleResultEvent = handleResBattleResultEvent;
      _isRetreat = isRetreat;
    }
    public EventHandlerWithArgs _handleResBattleResultEvent { get; private set; }
    public bool _isRetreat; // 撤退かどうか（脱出ポートを使った場合もtrue）
  }
  #endregion 
  #region バトルリザルト 結果
  public class ResBattleResultEventArgs : EventArgs {
    /// <summary>
    /// Holds the outcome type and the full result data side by side as read-only properties.
    /// </summary>
    public ResBattleResultEventArgs( BattleResultType battleResult, BattleResultData battleResultData ) {
      _battleResult = battleResult;
      _battleResultData = battleResultData;
    }
    public BattleResultType _battleResult { get; private set; }
    public BattleResultData _battleResultData { get; private set; }
  }
  #endregion 
  
  #region ランキングpvp 入場結果
  public class ResEnterRankingPvpBattleEventArgs : EventArgs {
    /// <summary>
    /// Both optional arguments have defaults, so a result built from an error code alone has null
    /// UI data and opponent type 0.
    /// </summary>
    public ResEnterRankingPvpBattleEventArgs( ClientErrorCode clientErrorCode, PvpBattleUiData pvpBattleUiData = null, int pvpBattleOpponentType = 0 ) {
      _clientErrorCode = clientErrorCode;
      _pvpBattleUiData = pvpBattleUiData;
      _pvpBattleOpponentType = pvpBattleOpponentType;
    }
    public ClientErrorCode _clientErrorCode { get; private set; }
    public PvpBattleUiData _pvpBattleUiData { get; private set; }
    public int             _pvpBattleOpponentType { get; private set; } // 渡された値をそのまま返します
  }
  #endregion 
  #region ランキングpvp 離脱依頼
  public class ReqExitRankingPvpBattleEventArgs : EventArgs {
    /// <summary>
    /// The ranking PvP exit request and the result below have the same battle type and outcome
    /// fields.
    /// </summary>
    public ReqExitRankingPvpBattleEventArgs( BattleType battleType, BattleResultType battleResultType ) {
      _battleType = battleType;
      _battleResultType = battleResultType;
    }
    public BattleType _battleType { get; private set; }
    public BattleResultType _battleResultType { get; private set; }
  }
  #endregion 
  #region ランキングpvp 離脱結果
  public class ResExitRankingPvpBattleEventArgs : EventArgs {
    public ResExitRankingPvpBattleEventArgs( BattleType battleType, BattleResultType battleResultType ) {
      _battleType = battleType;
      _battleResultType = battleResultType;
    }
    public BattleType _battleType { get; private set; }
    public BattleResultType _battleResultType { get; private set; }
  }
  #endregion 
  #region ランキングバトルイベントステータス結果
  public class ResRankingBattleEventStatusEventArgs : EventArgs {
    /// <summary>
    /// Stores the live event status as a read-only property.
    /// </summary>
    public ResRankingBattleEventStatusEventArgs( LiveEventStatus status ) {
      _status = status;
    }
    public LiveEventStatus _status { get; private set; }
  }
  #endregion 
  #region ランキングバトルボード依頼
  public class ReqRankingBattleBoardEventArgs : EventArgs {
    /// <summary>
    /// The ranking type, query type and query parameter are stored as given; nothing here checks
    /// that queryParam fits the chosen query type.
    /// </summary>
    public ReqRankingBattleBoardEventArgs( RankingType rankingType, RankingBoardQueryType queryType, int queryParam ) {
      _rankingType = rankingType;
      _queryType = queryType;
      _queryParam = queryParam;
    }
    public RankingType _rankingType { get; private set; }
    public RankingBoardQueryType _queryType { get; private set; }
    public int _queryParam { get; private set; }
  }
  #endregion 
  #region ランキングバトルボード結果
  public class ResRankingBattleBoardEventArgs : EventArgs {
    public ResRankingBattleBoardEventArgs( List<RankingBoardItem> rankingBoardItemList ) {
      // The list is created here, so it is never null after construction, and an empty input gives
      // an empty list.
      _rankingCvDataList = new List<RankingCvData>();
      // Iterates the items in their given order, so the output keeps the input order; a null input
      // makes the foreach throw NullReferenceException.
      foreach ( RankingBoardItem item in rankingBoardItemList ) {
        // Adds 1 to both ranking and vranking and passes the other fields through unchanged; for
        // example an item with ranking 0 and vranking 4 becomes data with 1 and 5.
        RankingCvData data = new RankingCvData( 
            item.playerId, 
            item.ranking + 1,
            item.vranking + 1,
            item.name,
            item.kaizinType,
            item.costumeId,			
            item.agitId,			
            item.lv,
            item.score,
            item.countryCode
          );
        _rankingCvDataList.Add( data );
      }
    }
    public List<RankingCvData> _rankingCvDataList { get; private set; }
  }
  #endregion 
  #region アイテム
  #region 衣装カードリスト結果
  public class ResCostumeListEventArgs : EventArgs {
    public ResCostumeListEventArgs( List<CostumeDataCv> costumeDataCvList ) {
      // Copies the costumes into the field's own list; a null argument throws
      // ArgumentNullException.
      _costumeDataCvList.AddRange( costumeDataCvList );
    }
    public List<CostumeDataCv> _costumeDataCvList = new List<CostumeDataCv>();
  }
  #endregion
  #region 衣装カード装備依頼
  public class EquipCostumeEventArgs : EventArgs {
    public EquipCostumeEventArgs( long costumeId ) {
      _costumeId = costumeId;
    }
    public long _costumeId;
  }
  #endregion
  #region 装備衣装データ結果
  public class ResEquippedCostumeDataEventArgs : EventArgs {
    /// <summary>
    /// Pairs the costume id with a leader id, so the result states whose costume it is.
    /// </summary>
    public ResEquippedCostumeDataEventArgs( long costumeId, long leaderId ) {
      _costumeId = costumeId;
      _leaderId = leaderId;
    }
    public long _costumeId;
    public long _leaderId;
  }
  #endregion
  #region 衣装カード装備解除依頼
  public class UnequipCostumeEventArgs : EventArgs {
    /// <summary>
    /// The unequip request names its value costumeNo, while the equip request uses costumeId; both
    /// are longs and neither is checked.
    /// </summary>
    public UnequipCostumeEventArgs( long costumeNo ) {
      _costumeNo = costumeNo;
    }
    public long _costumeNo;
  }
  #endregion
  #region 拠点品リストの結果
  public class ResAgitListEventArgs : EventArgs {
    public ResAgitListEventArgs( List<AgitDataCv> agitDataCvList ) {
      // Copies the base items into the field's own list; a null argument throws
      // ArgumentNullException.
      _agitDataCvList.AddRange( agitDataCvList );
    }
    public List<AgitDataCv> _agitDataCvList = new List<AgitDataCv>();
  }
  #endregion
  #region 拠点品装備依頼
  public class EquipAgitEventArgs : EventArgs {
    /// <summary>
    /// Equip and unequip requests for base items each carry only one long id.
    /// </summary>
    public EquipAgitEventArgs( long agitId ) {
      _agitId = agitId;
    }
    public long _agitId;
  }
  #endregion
  #region 拠点品装備解除依頼
  public class UnequipAgitEventArgs : EventArgs {
    public UnequipAgitEventArgs( long agitId ) {
      _agitId = agitId;
    }
    public long _agitId;
  }
  #endregion
  #endregion

  #region LiveEvent
  #region リストのイベント
  public class ResLiveEventDataListEvent : EventArgs {
    /// <summary>
    /// Keeps the caller's list reference, so changes to the source list show up here; null is
    /// stored as is.
    /// </summary>
    public ResLiveEventDataListEvent( List<LiveEventCvData> liveEventCvDataList ) {
      _liveEventCvDataList = liveEventCvDataList;
    }
    public List<LiveEventCvData> _liveEventCvDataList;
  }
  #endregion
  #endregion

  #region ItemActivity
  public class ResItemActivityStatusEventArgs : EventArgs {
    /// <summary>
    /// Stores the active flag and the status separately, with no check that they agree.
    /// </summary>
    public ResItemActivityStatusEventArgs( bool isActive, ItemActivityStatus itemActivityStatus ) {
      _isActive = isActive;
      _itemActivityStatus = itemActivityStatus;
    }
    public bool _isActive;
    public ItemActivityStatus _itemActivityStatus;
  }
  #endregion

  #region 獣装合成

  #region ガチャ
  public class ResGachaKaizinCardEventArgs : EventArgs {
    /// <summary>
    /// Stores the card from the draw by reference.
    /// </summary>
    public ResGachaKaizinCardEventArgs( KaizinCardDataCv kaizinCardDataCv ) {
      _kaizinCardDataCv = kaizinCardDataCv;
    }

    public KaizinCardDataCv _kaizinCardDataCv;
  }
  #endregion

  #region 獣装覚醒
  #region リクエスト
  public class ReqEnhancedKaizinCardEventArgs : EventArgs {
    /// <summary>
    /// The base card number is not checked against the material list, so the same number can appear
    /// in both; requiredMoney is stored with no range check.
    /// </summary>
    public ReqEnhancedKaizinCardEventArgs( 
        long baseKaizinCardNo, 
        List<long> materialKaizinCardNoList, 
        long requiredMoney )
    {
      _baseKaizinCardNo = baseKaizinCardNo;
      // Copies the material numbers into the field's own list; a null list throws
      // ArgumentNullException.
      _materialKaizinCardNoList.AddRange( materialKaizinCardNoList );
      _requiredMoney = requiredMoney;
    }
    public long       _baseKaizinCardNo;
    public List<long> _materialKaizinCardNoList = new List<long>();
    public long       _requiredMoney;
  }
  #endregion
  #region レスポンス
  public class ResEnhancedKaizinCardEventArgs : EventArgs {
    /// <summary>
    /// Returns the card's previous level next to the updated card data, so a handler can compare
    /// the old level with the new one.
    /// </summary>
    public ResEnhancedKaizinCardEventArgs( KaizinCardDataCv kaizinCardDataCv, int  prevCardLv, bool canEnhance ) {
      _kaizinCardDataCv = kaizinCardDataCv;
      _prevCardLv = prevCardLv;
      _canEnhance = canEnhance;
    }

    public KaizinCardDataCv _kaizinCardDataCv;
    public int              _prevCardLv;
    public bool         _canEnhance;
  }
  #endregion
  #endregion
  #region 獣装進化
  #region リクエスト
  public class SearchEvolveMaterialsEventArgs : EventArgs {
    /// <summary>
    /// The callback defaults to null, and a null value is stored as is.
    /// </summary>
    public SearchEvolveMaterialsEventArgs( long baseCardNo, int baseCardId, CallbackType cb = null ) {
      _baseCardNo = baseCardNo;
      _baseCardId = baseCardId;
      _cb = cb;
    }
    public long _baseCardNo;
    public int _baseCardId;

    public CallbackType _cb;
  }
  /// <summary>
  /// The constructor sets only the callback. Until a holder fills the public fields, every material
  /// list is empty, every item id is -1, the item count is 0 and _hasNoRecipe is false.
  /// </summary>
  public class ResSearchEvolveMaterialsEventArgs : EventArgs {
    public ResSearchEvolveMaterialsEventArgs( CallbackType cb ) {
      _cb = cb;
    }

    #region 素材1のリスト
    public List<KaizinCardDataCv> _mat1KaizinList = new List<KaizinCardDataCv>();
    public List<PartsCardDataCv>  _mat1PartsList = new List<PartsCardDataCv>();
    /// <summary>
    /// Starts at -1 instead of the int default of 0, as do the other two material item ids and
    /// _masterEvolveItemId, so a reader that checks for an unset id has to test for -1.
    /// </summary>
    public int _mat1NormItemId = -1;
    /// <summary>
    /// Not set by the constructor, so it holds the default value of MatCardStatus until a holder
    /// assigns it; the same holds for the other two material slots.
    /// </summary>
    public MatCardStatus          _mat1_AllEquippedOrLinkedOrLock;
    #endregion

    #region 素材2のリスト
    public List<KaizinCardDataCv> _mat2KaizinList = new List<KaizinCardDataCv>();
    public List<PartsCardDataCv>  _mat2PartsList = new List<PartsCardDataCv>();
    public int _mat2NormItemId = -1;
    public MatCardStatus          _mat2_AllEquippedOrLinkedOrLock;
    #endregion

    #region 素材3のリスト
    public List<KaizinCardDataCv> _mat3KaizinList = new List<KaizinCardDataCv>();
    public List<PartsCardDataCv>  _mat3PartsList = new List<PartsCardDataCv>();
    public int _mat3NormItemId = -1;
    public MatCardStatus          _mat3_AllEquippedOrLinkedOrLock;
    #endregion

    public int _masterEvolveItemId = -1;
    /// <summary>
    /// Starts at 0 and is not tied to _masterEvolveItemId by any code here.
    /// </summary>
    public int _curMasterEvolveItemCount;

    public bool _hasNoRecipe;

    public CallbackType _cb;
  }
  public class ReqEvolveKaizinCardEventArgs : EventArgs {
    /// <summary>
    /// Carries the selected-card data by reference and the required money as a long, with no check
    /// on either.
    /// </summary>
    public ReqEvolveKaizinCardEventArgs( EvolveSelectedCardData evolveSelectedCardData, long reqMoney ) {
      _evolveSelectedCardData = evolveSelectedCardData;
      _reqMoney = reqMoney;
    }
    public EvolveSelectedCardData  _evolveSelectedCardData;
    public long                     _reqMoney;
  }
  #endregion
  #region レスポンス
  public class ResEvolveKaizinCardEventArgs : EventArgs {
    /// <summary>
    /// Holds the card before evolution and the card after it, so a handler can show both.
    /// </summary>
    public ResEvolveKaizinCardEventArgs( KaizinCardDataCv evolvingKaizinCardDataCv, KaizinCardDataCv evolvedKaizinCardDataCv ) {
      _evolvingKaizinCardDataCv = evolvingKaizinCardDataCv;
      _evolvedKaizinCardDataCv = evolvedKaizinCardDataCv;
    }

    public KaizinCardDataCv _evolvingKaizinCardDataCv;
    public KaizinCardDataCv _evolvedKaizinCardDataCv;
  }
  #endregion
  #endregion
  #region 獣装拡張レベル
  #region リクエスト
  // 拡張Lv
  public class ReqSearchExtendLvMaterialsEventArgs : EventArgs {
    /// <summary>
    /// baseCardId is a long here, while the evolve search request takes an int; the callback
    /// defaults to null.
    /// </summary>
    public ReqSearchExtendLvMaterialsEventArgs( long baseCardNo, long baseCardId, CallbackType cb = null ) {
      _baseCardNo = baseCardNo;
      _baseCardId = baseCardId;
      _cb = cb;
    }
    public long _baseCardNo;
    public long _baseCardId;

    public CallbackType _cb;
  }
  public class ResSearchExtendLvMaterialsEventArgs : EventArgs {
    /// <summary>
    /// As in the evolve search result, only the callback is set here; the material list starts
    /// empty, the required count at 0 and _hasNoRecipe false.
    /// </summary>
    public ResSearchExtendLvMaterialsEventArgs( CallbackType cb ) {
      _cb = cb;
    }

    #region 素材1のリスト
    public List<KaizinCardDataCv> _materialKaizinList1 = new List<KaizinCardDataCv>();
    public int                    _materialReqCount1;
    #endregion

    public bool _hasNoRecipe;

    public CallbackType _cb;
  }
  public class ReqExtendLvKaizinCardEventArgs : EventArgs {
    /// <summary>
    /// Carries the selected-card data by reference and the required money as a long, with no check
    /// on either.
    /// </summary>
    public ReqExtendLvKaizinCardEventArgs( ExtendLvSelectedCardData selectedCardData, long reqMoney ) {
      _selectedCardData = selectedCardData;
      _reqMoney = reqMoney;
    }
    public ExtendLvSelectedCardData _selectedCardData;
    public long                     _reqMoney;
  }
  #endregion
  #region レスポンス
  public class ResExtendLvKaizinCardEventArgs : EventArgs {
    /// <summary>
    /// Holds the card before and after the level extension.
    /// </summary>
    public ResExtendLvKaizinCardEventArgs( KaizinCardDataCv extendingLvKaizinCardDataCv, KaizinCardDataCv extendedLvKaizinCardDataCv ) {
      _extendingLvKaizinCardDataCv = extendingLvKaizinCardDataCv;
      _extendedLvKaizinCardDataCv = extendedLvKaizinCardDataCv;
    }

    public KaizinCardDataCv _extendingLvKaizinCardDataCv;
    public KaizinCardDataCv _extendedLvKaizinCardDataCv;
  }
  #endregion
  #endregion
  #region 獣装スキル強化
  #region リクエスト
  public class ReqEnhanceKaizinSkillEventArgs : EventArgs {
    /// <summary>
    /// The stat-protector flag travels with the base card, which is stored by reference.
    /// </summary>
    public ReqEnhanceKaizinSkillEventArgs( KaizinCardDataCv baseCardDataCv, bool useStatProtector ) {
      _baseCardDataCv = baseCardDataCv;
      _useStatProtector = useStatProtector;
    }
    public KaizinCardDataCv _baseCardDataCv;
    public bool             _useStatProtector;
  }
  #endregion
  #region レスポンス
  public class ResEnhanceKaizinSkillEventArgs : EventArgs {
    /// <summary>
    /// successType is a plain int that is stored as given; the base card and the result card are
    /// kept side by side.
    /// </summary>
    public ResEnhanceKaizinSkillEventArgs( int successType, KaizinCardDataCv baseKaizinCardDataCv, KaizinCardDataCv resultKaizinCardDataCv ) {
      _successType = successType;
      _baseKaizinCardDataCv = baseKaizinCardDataCv;
      _resultKaizinCardDataCv = resultKaizinCardDataCv;
    }

    public int _successType;
    public KaizinCardDataCv _baseKaizinCardDataCv;
    public KaizinCardDataCv _resultKaizinCardDataCv;
  }
  #endregion
  #endregion
  #endregion

  #region ショップ
  #region ショップアイテムリスト結果
  public class ResShopItemListEventArgs : EventArgs {
    /// <summary>
    /// The shop item list is copied with no null check, so a null argument throws
    /// ArgumentNullException. The time-sale list is copied only when it is non-null; otherwise
    /// _ecTimeSaleProductList stays null.
    /// </summary>
    public ResShopItemListEventArgs( List<ShopItemCvData> shopItemCvData, List<ECTimeSaleProduct> ecTimeSaleProductList  ) {
      _shopItemCvDataList = new List<ShopItemCvData>();
      _shopItemCvDataList.AddRange( shopItemCvData );

      if ( ecTimeSaleProductList != null ) {
        _ecTimeSaleProductList = new List<ECTimeSaleProduct>();
        _ecTimeSaleProductList.AddRange( ecTimeSaleProductList );
      }
    }

    public List<ShopItemCvData> _shopItemCvDataList { get; private set; }
    public List<ECTimeSaleProduct> _ecTimeSaleProductList { get; private set;}
  }
  #endregion ショップアイテムリスト結果
  
  #region ECアイテムリスト結果
  public class ResEcItemListEventArgs : EventArgs {
    /// <summary>
    /// The item and product lists are always created and filled only when the argument is non-null,
    /// but the time-sale property is created only for a non-null argument. For example, passing
    /// null, null, null gives two empty lists and a null time-sale property.
    /// </summary>
    public ResEcItemListEventArgs( List<EcItemCvData> ecItemCvData, List<EcProduct> ecProductList, List<ECTimeSaleProduct> ecTimeSaleProductList ) {
      _ecItemCvDataList = new List<EcItemCvData>();
      if ( ecItemCvData != null )
        _ecItemCvDataList.AddRange( ecItemCvData );

      _ecProductList = new List<EcProduct>();
      if ( ecProductList != null )
        _ecProductList.AddRange( ecProductList );

      if ( ecTimeSaleProductList != null ) {
        _ecTimeSaleProductList = new List<ECTimeSaleProduct>();
        _ecTimeSaleProductList.AddRange( ecTimeSaleProductList );
      }
    }

    public List<EcItemCvData>      _ecItemCvDataList { get; private set; }
    public List<EcProduct>         _ecProductList { get; private set; }
    public List<ECTimeSaleProduct> _ecTimeSaleProductList { get; private set; }
  }
  #endregion ECアイテムリスト結果
  
  #region ショップアイテム購入依頼
  public class BuyShopItemEventArgs : EventArgs {
    /// <summary>
    /// All five values are stored as given, with no check that cost or payment type fit the item.
    /// </summary>
    public BuyShopItemEventArgs( int shopItemDbId, int itemDefid, int cost, string itemName, int shopPaymentType ) {
      _shopItemDbId = shopItemDbId;
      _itemDefid = itemDefid;
      _cost = cost;
      _itemName = itemName;
      _shopPaymentType = shopPaymentType;
    }
    /// <summary>
    /// Only the shop item id is read-only; the other four values are public fields that any handler
    /// can overwrite.
    /// </summary>
    public int _shopItemDbId { get; private set; }
    public int _itemDefid;
    public int _cost;
    public string _itemName;
    public int _shopPaymentType;
  }
  #endregion

  #region ショップアイテム購入結果
  public class ResBuyShopItemEventArgs : EventArgs {
    /// <summary>
    /// With only an error code, the item count is 0 and the popup message list is null, so readers
    /// must check it before use.
    /// </summary>
    public ResBuyShopItemEventArgs( ClientErrorCode clientErrorCode, int normalItemCount = 0, List<string> popupMsgList = null ) {
      _clientErrorCode = clientErrorCode;
      _normalItemCount = normalItemCount;
      _popupMsgList = popupMsgList;
    }
    public ClientErrorCode _clientErrorCode { get ; private set; }
    public int             _normalItemCount { get ; private set; }
    public List<string>    _popupMsgList    { get ; private set; }
  }
  #endregion

  #region 購入制限商品結果
  public partial class ResCheckBuyMyCardEventArgs : EventArgs {
    /// <summary>
    /// The result object is read right away, so a null argument throws NullReferenceException; the
    /// constructor copies its four values into this payload.
    /// </summary>
    public ResCheckBuyMyCardEventArgs( CheckBuyCacheMyCardResult result ) {
      _buyCnt = result.buyCnt;
      _error = result.error;
      _deltaEC = result.deltaEC;
      _finalEC = result.finalEC;
    }

    /// <summary>
    /// Holds the error value copied from the check result; only this class can assign it.
    /// </summary>
    public int _error {get;private set;}
  }
  #endregion
  #endregion
}
