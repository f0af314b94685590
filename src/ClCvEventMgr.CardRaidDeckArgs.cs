/*
 * Defines the event-argument classes, nested in ClCvEventMgr, that carry data between UI code and
 * the handlers for gacha draws, item selling, locking and breakdown, inventory extension, raids
 * and raid battles, raid logs, comments and rankings, base status, messages and friends, decks,
 * DNA traps, card collection, gifts and invite codes. They are mostly paired Req/Res types: each
 * pair carries one request and one reply, and handlers read fields set by the constructor. Some
 * constructors copy incoming lists into new lists, so later edits by the sender are not seen.
 * Others keep the caller's list reference, so sender and handler share it. The base-status
 * arguments compute their values on read from a wrapped object.
 */
using System.Collections.Generic;
using Entity;

// UI Call
public partial class ClCvEventMgr
{
    #region Card,CardItem(GachaUI:Item)

    public partial class ResCheckBuyMyCardEventArgs:System.EventArgs
    {

        /// <summary>
        /// 足りなくなったEC
        /// </summary>
        public int _deltaEC {get;private set;}

        /// <summary>
        /// 購入後EC
        /// </summary>
        public int _finalEC { get; private set; }

        /// <summary>
        /// 購入枚数
        /// </summary>
        public int _buyCnt { get; private set; }
    }

    /// <summary>
    /// カイジン強化ガチャ
    /// </summary>
    public class ResConspiracyGachaEventArgs : System.EventArgs
    {
        /// <summary>
        /// 陰謀ポイント残量
        /// </summary>
        public int _conspiracyPoint;

        /// <summary>
        /// 取得したカイジンカードリスト情報
        /// </summary>
        public List<KaizinCardDataCv> _kaizinCardDataCvList;

        /// <summary>
        /// Keeps the caller's list reference rather than copying it, so the sender and every
        /// handler see the same list object, and a null list is stored without any check.
        /// </summary>
        public ResConspiracyGachaEventArgs(List<KaizinCardDataCv> kaizinCardDataCvList, int conspiracyPoint) : base()
        {
            _kaizinCardDataCvList = kaizinCardDataCvList;
            _conspiracyPoint = conspiracyPoint;
        }
    }

    /// <summary>
    /// Request for one gacha draw; the fields are public and writable, so any handler that receives
    /// the instance can change them before later handlers read them.
    /// </summary>
    public class ReqPlayGachaEventArgs : System.EventArgs
    {

        /// <summary>
        /// 抽選するガチャのガチャテーブルID
        /// </summary>
        public int _gachaId;

        /// <summary>
        /// ガチャチケットを使ったかどうか。false の場合はEC支払い
        /// </summary>
        public bool _gachaByTicket;

        /// <summary>
        /// Stays false unless the caller passes true for the optional last constructor argument, so
        /// ordinary draws need not mention it.
        /// </summary>
        public bool _isTutorialGacha;


        /// <summary>
        /// Only gachaId and gachaByTicket are required; isTutorialGacha defaults to false.
        /// </summary>
        public ReqPlayGachaEventArgs(int gachaId, bool gachaByTicket, bool isTutorialGacha = false) : base()
        {
            _gachaByTicket = gachaByTicket;
            _isTutorialGacha = isTutorialGacha;
            _gachaId = gachaId;
        }
    }

    public class ResPlayGachaEventArgs : System.EventArgs
    {

        /// <summary>
        /// 残り缶詰めガチャのチケット数
        /// </summary>
        public int _gachaTicketCount;

        /// <summary>
        /// 取得したカイジンカードリスト情報
        /// </summary>
        public List<KaizinCardDataCv> _kaizinCardDataCvList;

        /// <summary>
        /// Stores the card list by reference, unlike the item and raid list results below, which
        /// copy their input.
        /// </summary>
        public ResPlayGachaEventArgs(List<KaizinCardDataCv> kaizinCardDataCvList, int gachaTicketCount) : base()
        {
            _kaizinCardDataCvList = kaizinCardDataCvList;
            _gachaTicketCount = gachaTicketCount;
        }
    }


    /// <summary>
    /// ボックスガチャの限界数当たったときにシャッフルを伝えます
    /// </summary>
    public class ReqBoxGachaResetEventArgs : System.EventArgs
    {
        public int _gachaId;

        /// <summary>
        /// Carries only the gacha id; nothing else about the box state travels with this request.
        /// </summary>
        public ReqBoxGachaResetEventArgs(int gachaId)
            : base()
        {
            _gachaId = gachaId;
        }
    }

    /// <summary>
    /// Has no members, so the reply carries no data and the only information is that the event was
    /// raised.
    /// </summary>
    public class ResBoxGachaResetEventArgs : System.EventArgs
    {
    }


    
    #endregion

    #region 特定のマシン機能


    public class ResNormalItemListEventArgs : System.EventArgs
    {
        /// <summary>
        /// Copies the items into a list owned by this object, so later changes to the caller's list
        /// are not seen here; a null argument makes AddRange throw ArgumentNullException.
        /// </summary>
        public ResNormalItemListEventArgs(List<NormalItemCvData> normalItemCvDataList)
        {
            _normalItemCvDataList = new List<NormalItemCvData>();
            _normalItemCvDataList.AddRange(normalItemCvDataList);
        }

        /// <summary>
        /// The private setter means only the constructor assigns the list, but readers can still
        /// add or remove entries in the list it returns.
        /// </summary>
        public List<NormalItemCvData> _normalItemCvDataList { get; private set; }
    }

    public class ResOwnedRaidEventArgs : System.EventArgs
    {
        /// <summary>
        /// Same copy-on-construct pattern as the normal item list: a null input throws, and an
        /// empty input gives an empty list.
        /// </summary>
        public ResOwnedRaidEventArgs(List<OwnedRaidCvData> ownedRaidCvDataList)
        {
            _ownedRaidCvDataList = new List<OwnedRaidCvData>();
            _ownedRaidCvDataList.AddRange(ownedRaidCvDataList);
        }

        public List<OwnedRaidCvData> _ownedRaidCvDataList { get; private set; }
    }

    #endregion

    #region itemFunction

    /// <summary>
    /// Sell request; _sellItemNoList and _count are independent fields, and nothing here checks
    /// that they agree.
    /// </summary>
    public class SellItemEventArgs : System.EventArgs
    {
        /// <summary>
        /// 販売するアイテムナンバー
        /// </summary>
        public List<long> _sellItemNoList;
        /// <summary>
        /// 販売するアイテムカテゴリー
        /// </summary>
        public int _itemCategory;

        /// <summary>
        /// 販売個数
        /// </summary>
        public int _count;

        /// <summary>
        /// _count defaults to 1 when the caller omits it, and the item number list is kept by
        /// reference rather than copied.
        /// </summary>
        public SellItemEventArgs(List<long> sellItemNoList, int itemCategory, int count = 1)
            : base()
        {
            _itemCategory = itemCategory;
            _count = count;
            _sellItemNoList = sellItemNoList;
        }
    }

    public class ResSellItemEventArgs : System.EventArgs
    {
        /// <summary>
        /// Carries no result data; receiving the event is the whole reply.
        /// </summary>
        public ResSellItemEventArgs()
            : base()
        {
        }
    }

    public class LockItemEventArgs : System.EventArgs
    {
        /// <summary>
        /// ロックするアイテムナンバー
        /// </summary>
        public long _LockItemNo;
        /// <summary>
        /// 販売するアイテムカテゴリー
        /// </summary>
        public int _itemCategory;

        /// <summary>
        /// Locks a single item number, unlike selling, which takes a list of numbers.
        /// </summary>
        public LockItemEventArgs(long lockItemNo, int itemCategory)
            : base()
        {
            _itemCategory = itemCategory;
            _LockItemNo = lockItemNo;
        }
    }

    public class ResLockItemEventArgs : System.EventArgs
    {
        public ResLockItemEventArgs()
            : base()
        {
        }
    }

    /// <summary>
    /// カイジンインベントリエクステンド通知
    /// シェアード実装
    /// </summary>
    public class ReqExtendInvenArgs : System.EventArgs
    {
        /// <summary>
        /// 支払い方
        /// </summary>
        public bool _byEC;

        /// <summary>
        /// The payment choice travels as one boolean, set once in the constructor but left as a
        /// writable public field.
        /// </summary>
        public ReqExtendInvenArgs(bool byEC) : base()
        {
            _byEC = byEC;
        }
    }

    public class ResInvenExtensionInfoArgs : System.EventArgs
    {
        public int _nextKaizinInvenMoney;
        public int _nextKaizinInvenEC;
        public int _nextKaizinInvenSize;

        /// <summary>
        /// The three values are stored exactly as given, with no range or consistency checks.
        /// </summary>
        public ResInvenExtensionInfoArgs(int nextKaizinInvenMoney, int nextKaizinInvenEC, int nextKaizinInvenSize) : base()
        {
            _nextKaizinInvenMoney = nextKaizinInvenMoney;
            _nextKaizinInvenEC = nextKaizinInvenEC;
            _nextKaizinInvenSize = nextKaizinInvenSize;
        }
    }
    #endregion

    #region 分解

    public class ReqBreakDownItemEventArgs : System.EventArgs
    {
        /// <summary>
        /// 分解アイテム一覧
        /// </summary>
        public List<long> _itemNoList;

        /// <summary>
        /// Stores the list of item numbers by reference; an empty or null list is passed through
        /// unchanged.
        /// </summary>
        public ReqBreakDownItemEventArgs(List<long> itemNoList) : base()
        {
            _itemNoList = itemNoList;
        }
    }

    /// <summary>
    /// 分解アイテム情報送信
    /// </summary>
    public class ResBreakDownItemEventArgs : System.EventArgs
    {
        //アイテム一覧
        public List<ItemStackChanged> _normalItemStacks;

        /// <summary>
        /// The changed stacks list is kept by reference, so the handler reads the same list the
        /// sender built.
        /// </summary>
        public ResBreakDownItemEventArgs(List<ItemStackChanged> normalItemStacks)
            : base()
        {
            _normalItemStacks = normalItemStacks;
        }
    }

    #endregion
    #region Raid
    public class ResRaidDataEventArgs : System.EventArgs
    {
        /// <summary>
        /// Only the room list is copied into a new list, so a null room list throws; the reward
        /// flag and event status are plain values stored directly.
        /// </summary>
        public ResRaidDataEventArgs(List<RaidRoomSimpleCvData> raidRoomSimpleCvDataList, bool isExistReward, LiveEventStatus liveEventStatus)
            : base()
        {
            _raidRoomSimpleCvDataList = new List<RaidRoomSimpleCvData>();
            _raidRoomSimpleCvDataList.AddRange(raidRoomSimpleCvDataList);
            _isExistReward = isExistReward;
            _liveEventStatus = liveEventStatus;
        }

        /// <summary>
        /// Read-only from outside because of the private setter, though the list contents can still
        /// be changed.
        /// </summary>
        public List<RaidRoomSimpleCvData> _raidRoomSimpleCvDataList { get; private set; }

        public bool _isExistReward { get; private set; }
        /// <summary>
        /// 0.ライブイベントの成否
        /// </summary>
        public LiveEventStatus _liveEventStatus { get; private set; }
    }

    public class ReqEnterRaidRoomEventArgs : System.EventArgs
    {
        /// <summary>
        /// The four values describing how the room is entered are fixed at construction, because
        /// every property has a private setter.
        /// </summary>
        public ReqEnterRaidRoomEventArgs(RaidRoomSimpleCvData raidRoomSimpleCvData, SceneId sceneId, MissionRaidEnterType missionRaidEnterType, bool receivedRaidPush)
            : base()
        {
            _raidRoomSimpleCvData = raidRoomSimpleCvData;
            _sceneId = sceneId;
            _missionRaidEnterType = missionRaidEnterType;
            _receivedRaidPush = receivedRaidPush;
        }

        public RaidRoomSimpleCvData _raidRoomSimpleCvData { get; private set; }

        public SceneId _sceneId { get; private set; }

        public MissionRaidEnterType _missionRaidEnterType { get; private set; }

        public bool _receivedRaidPush { get; private set; }
    }

    public class ResEnterRaidRoomEventArgs : System.EventArgs
    {
        /// <summary>
        /// Only errorCode is required. Error type defaults to ETRRRET_SUCCESS and the three data
        /// objects default to null, so a reply built from just an error code carries no room or
        /// battle data and readers must check for null.
        /// </summary>
        public ResEnterRaidRoomEventArgs(ClientErrorCode errorCode, EnterRaidRoomResultErrorType error = EnterRaidRoomResultErrorType.ETRRRET_SUCCESS, RaidBattleUiData raidBattleUiData = null, RaidRoomSimpleCvData raidRoomSimpleCvData = null, RaidRoomDetailCvData raidRoomDetailCvData = null)
            : base()
        {
            _errorCode = errorCode;
            _error = error;
            _raidBattleUiData = raidBattleUiData;
            _raidRoomSimpleCvData = raidRoomSimpleCvData;
            _raidRoomDetailCvData = raidRoomDetailCvData;
        }

        public ClientErrorCode _errorCode { get; private set; }

        public EnterRaidRoomResultErrorType _error { get; private set; }

        public RaidBattleUiData _raidBattleUiData { get; private set; }

        public RaidRoomSimpleCvData _raidRoomSimpleCvData { get; private set; }

        public RaidRoomDetailCvData _raidRoomDetailCvData { get; private set; }
    }

    public class ResEventRaidBattleCvDataEventArgs : System.EventArgs
    {
        /// <summary>
        /// Pairs the battle data with its reward data; both are stored as given and neither is
        /// checked for null.
        /// </summary>
        public ResEventRaidBattleCvDataEventArgs(RaidBattleCvData raidBattleCvData, BattleRewardData battleRewardData)
            : base()
        {
            _raidBattleCvData = raidBattleCvData;
            _battleRewardData = battleRewardData;
        }

        ///<summary>
        /// レイドバトルデータ
        ///</summary>
        public RaidBattleCvData _raidBattleCvData { get; private set; }

        /// <summary>
        /// バトル終的日とway報酬
        /// </summary>
        public BattleRewardData _battleRewardData { get; private set; }
    }

    public class ReqGetRaidRewardEventArgs : System.EventArgs
    {
        /// <summary>
        /// Identifies the room whose reward is requested by passing its whole simple data object,
        /// not just an id.
        /// </summary>
        public ReqGetRaidRewardEventArgs(RaidRoomSimpleCvData raidRoomSimpleCvData)
            : base()
        {
            _raidRoomSimpleCvData = raidRoomSimpleCvData;
        }

        public RaidRoomSimpleCvData _raidRoomSimpleCvData { get; private set; }
    }

    public class ResGetRaidRewardEventArgs : System.EventArgs
    {
        /// <summary>
        /// The error code and reward data are independent values, so a reply can carry both an
        /// error code and reward data, and this class does not tie one to the other.
        /// </summary>
        public ResGetRaidRewardEventArgs(ClientErrorCode errorCode, RaidRewardCvData raidRewardCvData)
            : base()
        {
            _errorCode = errorCode;
            _raidRewardCvData = raidRewardCvData;
        }

        public ClientErrorCode _errorCode { get; private set; }

        public RaidRewardCvData _raidRewardCvData { get; private set; }
    }
    #endregion
    #region Battle

    /// <summary>
    /// Extends ReqExitBossBattleEventArgs, passing battleType and battleResultType to that base
    /// constructor and adding the raid room on top, so handlers of the base type can receive it
    /// too.
    /// </summary>
    public class ReqExitEventRaidBattleEventArgs : ReqExitBossBattleEventArgs
    {
        public ReqExitEventRaidBattleEventArgs(BattleType battleType, BattleResultType battleResultType, RaidRoomSimpleCvData raidRoomSimpleCvData)
            : base(battleType, battleResultType)
        {
            _raidRoomSimpleCvData = raidRoomSimpleCvData;
        }

        public RaidRoomSimpleCvData _raidRoomSimpleCvData { get; private set; }
    }

    public class ResExitEventRaidBattleEventArgs : System.EventArgs
    {
        /// <summary>
        /// Echoes the battle type and result back as read-only values; unlike the request, it
        /// carries no room data.
        /// </summary>
        public ResExitEventRaidBattleEventArgs(BattleType battleType, BattleResultType battleResultType)
            : base()
        {
            _battleType = battleType;
            _battleResultType = battleResultType;
        }

        public BattleType _battleType { get; private set; }

        public BattleResultType _battleResultType { get; private set; }
    }

    #endregion

    #region Raid　for　Notification

    public class ReqFindRaidEventArgs : System.EventArgs
    {
        /// <summary>
        /// Looks up a raid by its int database id, whereas the log and comment requests use a long
        /// room id.
        /// </summary>
        public ReqFindRaidEventArgs(int raidDbId)
            : base()
        {
            _raidDbId = raidDbId;
        }

        public int _raidDbId { get; private set; }
    }

    #endregion

    #region Raid　ログ

    public class ReqRaidLogEventArgs : System.EventArgs
    {
        /// <summary>
        /// Holds only the long room id whose log is requested.
        /// </summary>
        public ReqRaidLogEventArgs(long raidRoomId)
            : base()
        {
            _raidRoomId = raidRoomId;
        }

        public long _raidRoomId { get; private set; }
    }

    public class ResRaidLogEventArgs : System.EventArgs
    {
        public ResRaidLogEventArgs(RaidRoomStatus raidRoomStatus)
            : base()
        {
            _raidRoomStatus = raidRoomStatus;
        }

        /// <summary>
        /// A public field rather than a private-set property, so handlers can replace the status
        /// object after construction.
        /// </summary>
        public RaidRoomStatus _raidRoomStatus;
    }


    #endregion

    #region　レイドコメント
    public class ReqRaidCommentListEventArgs : System.EventArgs
    {
        /// <summary>
        /// Like the log request, it carries just the long room id.
        /// </summary>
        public ReqRaidCommentListEventArgs(long raidRoomId)
            : base()
        {
            _raidRoomId = raidRoomId;
        }

        public long _raidRoomId { get; private set; }
    }

    public class ResRaidCommentListEventArgs : System.EventArgs
    {
        public ResRaidCommentListEventArgs(List<RaidChatMsg> raidChatMsgList)
            : base()
        {
            // Stores the message list by reference; the field is public and can be reassigned by
            // any handler.
            _raidChatMsgList = raidChatMsgList;
        }

        public List<RaidChatMsg> _raidChatMsgList;
    }
    public class ReqRaidCommentEventArgs : System.EventArgs
    {
        /// <summary>
        /// Both the room id and the comment text are fixed after construction; the text is not
        /// checked for null or length here.
        /// </summary>
        public ReqRaidCommentEventArgs(long raidRoomId, string raidComment)
            : base()
        {
            _raidRoomId = raidRoomId;
            _raidComment = raidComment;
        }

        public long _raidRoomId { get; private set; }
        public string _raidComment { get; private set; }
    }

    public class ResRaidCommentEventArgs : System.EventArgs
    {
        public ResRaidCommentEventArgs(List<RaidChatMsg> raidChatMsgList)
            : base()
        {
            // Same shape as the comment list result: the list reference is stored, not copied.
            _raidChatMsgList = raidChatMsgList;
        }

        public List<RaidChatMsg> _raidChatMsgList;
    }
    #endregion

    #region レイドランキング
    public class ReqRaidRankingEventArgs : System.EventArgs
    {
        /// <summary>
        /// Groups the ranking type, query type and one int parameter; how the parameter is read
        /// depends on the handler and is not defined here.
        /// </summary>
        public ReqRaidRankingEventArgs(RankingType rankingType, RankingBoardQueryType queryType, int queryParam)
            : base()
        {
            _rankingType = rankingType;
            _queryType = queryType;
            _queryParam = queryParam;
        }

        public RankingType _rankingType { get; private set; }

        public RankingBoardQueryType _queryType { get; private set; }

        public int _queryParam { get; private set; }
    }

    public class ResRaidRankingEventArgs : System.EventArgs
    {
        /// <summary>
        /// Converts each board entry into a RankingCvData, adding 1 to both rank fields; for
        /// example, an item with ranking 0 and vranking 4 becomes rank 1 and provisional rank 5.
        /// </summary>
        public ResRaidRankingEventArgs(List<RankingBoardItem> rankingBoardItemList)
            : base()
        {
            // 0始まりのrankingを１始まり(CvData)へ
            _rankingCvDataList = new List<RankingCvData>();

            // Iterates the input directly, so a null list throws NullReferenceException and an
            // empty list gives an empty result.
            foreach (RankingBoardItem rankingBoardItem in rankingBoardItemList)
            {
                // The arguments are positional, so their order must match the RankingCvData
                // constructor exactly, and only ranking and vranking are changed; the other eight
                // values pass through untouched.
                RankingCvData rankingCvData = new RankingCvData(
                    rankingBoardItem.playerId,                  // プレイヤーID
                    rankingBoardItem.ranking + 1,               // ランキング
                    rankingBoardItem.vranking + 1,              // 仮ランキング
                    rankingBoardItem.name,                      // 名前
                    rankingBoardItem.kaizinType,                // カイジンシンボルタイプ
                    rankingBoardItem.costumeId,                 // プレイヤーカスタムID
                    rankingBoardItem.agitId,                    // アジトデータ（これも換装）
                    rankingBoardItem.lv,                        // レベル
                    rankingBoardItem.score,                     // 戦闘力 or 陰謀ポイント or 撃破数
                    rankingBoardItem.countryCode                // 国コード
                    );
                _rankingCvDataList.Add(rankingCvData);
            }
        }

        public List<RankingCvData> _rankingCvDataList { get; private set; }
    }
    #endregion


    #region アジト系
    public class ResAgitStatusEventArgs : System.EventArgs
    {
        /// <summary>
        /// Keeps a reference to the status object instead of copying its values, so every property
        /// below reads it at access time.
        /// </summary>
        private AgitStatus _agitStatus;

        /// <summary>
        /// A null status is accepted here, but reading any property or calling GetMsgSentTimeList
        /// afterward throws NullReferenceException.
        /// </summary>
        public ResAgitStatusEventArgs(AgitStatus agitStatus)
            : base()
        {
            _agitStatus = agitStatus;
        }

        /// <summary>
        /// Reads the wrapped object on each access, so changes made to that AgitStatus after
        /// construction show up here.
        /// </summary>
        public int _giftsCount { get { return _agitStatus.giftsCount; } }

        public int _eventGiftsCount { get { return _agitStatus.eventGiftsCount; } }

        /// <summary>
        /// Maps to the raidCnt field of the wrapped status.
        /// </summary>
        public int _raidCount { get { return _agitStatus.raidCnt; } }

        public int _dailyQuestRewardCnt { get { return _agitStatus.dailyQuestRewardCnt; } }

        /// <summary>
        /// Reads dailyQuestEventRewardCnt from the wrapped status.
        /// </summary>
        public int _eventQuestRewardCnt { get { return _agitStatus.dailyQuestEventRewardCnt; } }

        /// <summary>
        /// Reads achievementRewardCnt from the wrapped status.
        /// </summary>
        public int _achieveQuestEventRewardCnt { get { return _agitStatus.achievementRewardCnt; } }

        /// <summary>
        /// Returns the wrapped list itself, not a copy, so a reader that changes it also changes
        /// the AgitStatus.
        /// </summary>
        public List<TickerNews> _tickerNews { get { return _agitStatus.tickerNewses; } }

        public List<ECTimeSaleProduct> _ecTimeSaleProductList { get { return _agitStatus.ecTimeSaleProducts; } }
        public List<ECPackageProduct> _eCPackageProduct { get { return _agitStatus.ecPackageProducts; } }

        /// <summary>
        /// Builds a new list on every call by joining three collections in a fixed order:
        /// commentMsgs, then beFriendMsgs, then strikeLogMsgs. For example, with 2, 1 and 3 entries
        /// the result has 6 values, and positions 0–1 come from the first collection. Any null
        /// source makes AddRange throw.
        /// </summary>
        public List<long> GetMsgSentTimeList()
        {
            List<long> msgSentTimeList = new List<long>();
            msgSentTimeList.AddRange(_agitStatus.commentMsgs);
            msgSentTimeList.AddRange(_agitStatus.beFriendMsgs);
            msgSentTimeList.AddRange(_agitStatus.strikeLogMsgs);
            return msgSentTimeList;
        }
    }

    public class ResMsgDataEventArgs : System.EventArgs
    {
        public ResMsgDataEventArgs(List<MsgCvData> msgCvDataList)
            : base()
        {
            // The List copy constructor takes a snapshot, so later changes to msgCvDataList are
            // not seen; null throws ArgumentNullException.
            _msgCvDataList = new List<MsgCvData>(msgCvDataList);
        }

        public List<MsgCvData> _msgCvDataList { get; private set; }
    }

    public class ResMyFriendDataEventArgs : System.EventArgs
    {
        /// <summary>
        /// The message count is stored separately from the friend list and is not derived from that
        /// list's length.
        /// </summary>
        public ResMyFriendDataEventArgs(int msgCount, List<MsgCvData> friendCvDataList)
            : base()
        {
            _msgCount = msgCount;
            _friendCvDataList = new List<MsgCvData>(friendCvDataList);
        }

        public int _msgCount { get; private set; }

        public List<MsgCvData> _friendCvDataList { get; private set; }
    }

    public class ReqFindFriendEventArgs : System.EventArgs
    {
        /// <summary>
        /// When the caller omits them, the type filter defaults to KaizinType.InvalidType and the
        /// language type to -1. Both name and id are required arguments, and the search type
        /// selects which the handler uses.
        /// </summary>
        public ReqFindFriendEventArgs(DirectFindFriendType directFindFriendType, string playerNameToFind, long playerIdToFind, int findCount, KaizinType kaizinType = KaizinType.InvalidType, int langType = -1)
            : base()
        {
            _directFindFriendType = directFindFriendType;
            _playerNameToFind = playerNameToFind;
            _playerIdToFind = playerIdToFind;
            _findCount = findCount;
            _kaizinType = kaizinType;
            _langType = langType;
        }

        public DirectFindFriendType _directFindFriendType { get; private set; }

        public string _playerNameToFind { get; private set; }

        public long _playerIdToFind { get; private set; }

        public int _findCount { get; private set; }

        /// <summary>
        /// タイプ指定検索(とりま監獄意一人で)
        /// </summary>
        public KaizinType _kaizinType { get; private set; }

        public int _langType { get; private set; }
    }

    public class ResFindFriendEventArgs : System.EventArgs
    {
        public ResFindFriendEventArgs(List<MsgCvData> friendCvDataList)
            : base()
        {
            // Snapshots the found players into a new list; a null input throws.
            _friendCvDataList = new List<MsgCvData>(friendCvDataList);
        }

        public List<MsgCvData> _friendCvDataList { get; private set; }
    }

    public class ReqFriendDataEventArgs : System.EventArgs
    {
        public ReqFriendDataEventArgs(long playerId)
            : base()
        {
            _playerId = playerId;
        }

        public long _playerId { get; private set; }
    }

    public class ResFriendDataEventArgs : System.EventArgs
    {
        /// <summary>
        /// The detail object is exposed as a writable public field, while _isMyFriend can only be
        /// set here.
        /// </summary>
        public ResFriendDataEventArgs(FriendDetailInfo friendDetailInfo, bool isMyFriend)
            : base()
        {
            _friendDetailInfo = friendDetailInfo;
            _isMyFriend = isMyFriend;
        }

        public FriendDetailInfo _friendDetailInfo;
        public bool _isMyFriend { get; private set; }
    }

    public class ReqRequireFriendEventArgs : System.EventArgs
    {
        public ReqRequireFriendEventArgs(long playerId)
            : base()
        {
            _playerId = playerId;
        }

        public long _playerId { get; private set; }
    }

    public class ResRequestFriendEventArgs : System.EventArgs
    {
        /// <summary>
        /// Carries the result as a raw int, not as ClientErrorCode like the raid and deck replies.
        /// </summary>
        public ResRequestFriendEventArgs(int error)
            : base()
        {
            _error = error;
        }

        /// <summary>
        /// エラーメッセージを取り出すタイミングだからだめ
        /// </summary>
        public int _error { get; private set; }
    }

    public class ReqDeleteFriendEventArgs : System.EventArgs
    {
        public ReqDeleteFriendEventArgs(long friendPlayerId)
            : base()
        {
            _friendPlayerId = friendPlayerId;
        }

        public long _friendPlayerId { get; private set; }
    }

    public class SendCommentEventArgs : System.EventArgs
    {
        /// <summary>
        /// repliedMsgId defaults to -1 when the comment is not given a replied message id.
        /// </summary>
        public SendCommentEventArgs(long receiverPlayerId, string comment, long repliedMsgId = -1)
            : base()
        {
            _receiverPlayerId = receiverPlayerId;
            _comment = comment;
            _repliedMsgId = repliedMsgId;
        }

        public long _receiverPlayerId { get; private set; }

        public string _comment { get; private set; }

        /// <summary>
        /// Unlike the other two values, this is a public field and can be changed after
        /// construction.
        /// </summary>
        public long _repliedMsgId;
    }

    public class ResCommentEventArgs : System.EventArgs
    {
        /// <summary>
        /// deletedMsgList is optional; when it is given, its ids are copied into a new list.
        /// </summary>
        public ResCommentEventArgs(int acquiredConspiracyPnt, List<long> deletedMsgList = null)
            : base()
        {
            _acquiredConspiracyPnt = acquiredConspiracyPnt;
            // When no list is passed, _deletedMsgList stays null, not empty, so readers must check
            // for null before iterating.
            if (deletedMsgList != null)
            {
                _deletedMsgList = new List<long>();
                _deletedMsgList.AddRange(deletedMsgList);
            }
        }

        public int _acquiredConspiracyPnt;
        public List<long> _deletedMsgList;
    }

    public class ReqDeleteMsgEventArgs : System.EventArgs
    {
        public ReqDeleteMsgEventArgs(long msgId)
            : base()
        {
            _msgId = msgId;
        }

        public long _msgId { get; private set; }
    }

    public class ReqDeleteAllMsgEventArgs : System.EventArgs
    {
        /// <summary>
        /// Always produces a non-null list: null input gives an empty list, and otherwise the ids
        /// are copied, so later edits by the caller are not seen.
        /// </summary>
        public ReqDeleteAllMsgEventArgs(List<long> msgIdList)
            : base()
        {
            _msgIdList = new List<long>();
            if (msgIdList != null)
                _msgIdList.AddRange(msgIdList);
        }

        public List<long> _msgIdList;
    }

    public class ReqAcceptReqFriendEventArgs : System.EventArgs
    {
        /// <summary>
        /// Accepts a friend request by message id rather than by player id.
        /// </summary>
        public ReqAcceptReqFriendEventArgs(long msgId)
             : base()
        {
            _msgId = msgId;
        }

        public long _msgId { get; private set; }
    }

    public class ResAcceptReqFriendEventArgs : System.EventArgs
    {
        /// <summary>
        /// Like the friend request reply, the result travels as a plain int.
        /// </summary>
        public ResAcceptReqFriendEventArgs(int errorCode)
            : base()
        {
            _errorCode = errorCode;
        }

        public int _errorCode { get; private set; }
    }

    /// <summary>
    /// DNAのPVPログ
    /// </summary>
    public class ResDnaPvpLogEventArgs : System.EventArgs
    {
        /// <summary>
        /// Stores the battle result list by reference, without copying or null checks.
        /// </summary>
        public ResDnaPvpLogEventArgs(List<AideDnaBattleResultCvData> battleResultCvDataList)
        {
            _battleResultCvDataList = battleResultCvDataList;
        }

        public List<AideDnaBattleResultCvData> _battleResultCvDataList { get; private set; }
    }

    public class ReqGetInfoEvent_HomeNotificationUiEventArgs : System.EventArgs
    {
        /// <summary>
        /// Has no data; raising the event is the request itself.
        /// </summary>
        public ReqGetInfoEvent_HomeNotificationUiEventArgs() : base() { }
    }
    public class ResGetInfoEvent_HomeNotificationUiEventArgs : System.EventArgs
    {
        public int _freeGachaCount;

        /// <summary>
        /// The free gacha count is stored as given in a public field.
        /// </summary>
        public ResGetInfoEvent_HomeNotificationUiEventArgs(int freeGachaCount) : base()
        {
            this._freeGachaCount = freeGachaCount;
        }
    }


    public class ResGetInfoEvent_MissionFailUiArgs : System.EventArgs
    {
        public int _curEc;
        public int _maxAvailableResurrectCount;
        public int _curEnergy;
        public int _missionId;

        /// <summary>
        /// The four values are stored unchanged in public fields, and nothing here checks their
        /// ranges.
        /// </summary>
        public ResGetInfoEvent_MissionFailUiArgs(int curEc, int maxAvailableResurrectCount, int curEnergy, int missionId)
            : base()
        {
            _curEc = curEc;
            _maxAvailableResurrectCount = maxAvailableResurrectCount;
            _curEnergy = curEnergy;
            this._missionId = missionId;
        }
    }

    public class ResGetInfoEvent_ConquestMachUiArgs : System.EventArgs
    {
        public int _predictedSlotPatterId;
        public List<int> _cmCelingCountList;
        public int _missionDbId;

        /// <summary>
        /// Takes a predicted pattern id, a list of ceiling counts and a mission id; the list is
        /// copied.
        /// </summary>
        public ResGetInfoEvent_ConquestMachUiArgs(int predictedSlotPatterId, List<int> cmCelingCountList, int missionDbId) : base()
        {
            this._predictedSlotPatterId = predictedSlotPatterId;

            _cmCelingCountList = new List<int>();
            // A null ceiling list leaves an empty list, so readers can iterate it without a null
            // check.
            if (cmCelingCountList != null)
            {
                _cmCelingCountList.AddRange(cmCelingCountList);
            }
            _missionDbId = missionDbId;
        }
    }

    public class ResGetInfoEvent_TacticsMachUiArgs : System.EventArgs
    {
        public int _predictedSlotPatterId;

        /// <summary>
        /// Same single-value shape as the raid variant below, and the value is kept in a public
        /// field.
        /// </summary>
        public ResGetInfoEvent_TacticsMachUiArgs(int predictedSlotPatterId) : base()
        {
            this._predictedSlotPatterId = predictedSlotPatterId;
        }
    }

    public class ResGetInfoEvent_RaidMachUiArgs : System.EventArgs
    {
        public int _predictedSlotPatterId;

        /// <summary>
        /// Holds only the predicted pattern id, like the tactics variant.
        /// </summary>
        public ResGetInfoEvent_RaidMachUiArgs(int predictedSlotPatterId) : base()
        {
            this._predictedSlotPatterId = predictedSlotPatterId;
        }
    }
    #endregion

    #region DeckUI
    public class ResCommentDataEventArgs : System.EventArgs
    {
        /// <summary>
        /// The reset time is a System.DateTime taken as given; this class does no time zone
        /// conversion.
        /// </summary>
        public ResCommentDataEventArgs(bool getConspiracyPointToday, System.DateTime conspiracyPointResetDateTime, string playerGreetingMsg)
            : base()
        {
            _getConspiracyPointToday = getConspiracyPointToday;
            _conspiracyPointResetDateTime = conspiracyPointResetDateTime;
            _playerGreetingMsg = playerGreetingMsg;
        }

        public bool _getConspiracyPointToday { get; private set; }

        public System.DateTime _conspiracyPointResetDateTime { get; private set; }
        /// <summary>
        /// The greeting text is a writable public field, while the other two values are read-only.
        /// </summary>
        public string _playerGreetingMsg;
    }

    public class ResLeaderInfoDataEventArgs : System.EventArgs
    {
        public ResLeaderInfoDataEventArgs(LeaderInfoCvData leaderInfoCvData)
            : base()
        {
           // Wraps one leader info object, stored by reference.
           _leaderInfoCvData = leaderInfoCvData;
        }

        public LeaderInfoCvData _leaderInfoCvData { get; private set; }
    }

    public class ResGetCurDeckEventArgs : System.EventArgs
    {
        /// <summary>
        /// Holds the current deck object as given, not a copy.
        /// </summary>
        public ResGetCurDeckEventArgs(DeckCvData curDeckCvData)
            : base()
        {
            _curDeckCvData = curDeckCvData;
        }

        public DeckCvData _curDeckCvData { get; private set; }
    }    

    public class ResDeckListEventArgs : System.EventArgs
    {
        public ResDeckListEventArgs(List<DeckCvData> deckCvDataList)
            : base()
        {
            // Copies the decks into a new list; null input throws ArgumentNullException.
            _deckCvDataList = new List<DeckCvData>();
            _deckCvDataList.AddRange(deckCvDataList);
        }

        public List<DeckCvData> _deckCvDataList { get; private set; }
    }

    public class ReqEditDeckDataEventArgs : System.EventArgs
    {
        public ReqEditDeckDataEventArgs(int deckIndex)
            : base()
        {
            _deckIndex = deckIndex;
        }

        public int _deckIndex { get; private set; }
    }

    public class ResEditDeckDataEventArgs : System.EventArgs
    {
        /// <summary>
        /// The deck object is stored as given, while the card list is copied.
        /// </summary>
        public ResEditDeckDataEventArgs(DeckCvData deckCvData, List<KaizinCardDataCv> kaizinCardDataCvList)
            : base()
        {
            _deckCvData = deckCvData;
            // The copy means later changes to the caller's card list do not change what handlers
            // see; null input throws.
            _kaizinCardDataCvList = new List<KaizinCardDataCv>();
            _kaizinCardDataCvList.AddRange(kaizinCardDataCvList);
        }

        public DeckCvData _deckCvData { get; private set; }

        public List<KaizinCardDataCv> _kaizinCardDataCvList { get; private set; }
    }

    public class ReqSetDeckEventArgs : System.EventArgs
    {
        public ReqSetDeckEventArgs(int deckIndex, long[] kaizinCardNoList)
            : base()
        {
            _deckIndex = deckIndex;
            // Turns the card number array into a new List<long> in the same order; a null array
            // throws ArgumentNullException.
            _kaizinCardNoList = new List<long>(kaizinCardNoList);
        }

        public int _deckIndex { get; private set; }

        public List<long> _kaizinCardNoList { get; private set; }
    }

    public class ReqCopyDeckEventArgs : System.EventArgs
    {
        /// <summary>
        /// Takes the source deck index and the name for the copy; the name is not checked here.
        /// </summary>
        public ReqCopyDeckEventArgs(int deckIndex, string newDeckName)
            : base()
        {
            _deckIndex = deckIndex;
            _newDeckName = newDeckName;
        }

        public int _deckIndex { get; private set; }

        public string _newDeckName { get; private set; }
    }

    public class ResCopyDeckEventArgs : System.EventArgs
    {
        /// <summary>
        /// Reports the copy outcome only as a ClientErrorCode.
        /// </summary>
        public ResCopyDeckEventArgs(ClientErrorCode errorCode)
            : base()
        {
            _errorCode = errorCode;
        }

        public ClientErrorCode _errorCode { get; private set; }
    }    

    public class ReqDeleteDeckEventArgs : System.EventArgs
    {
        /// <summary>
        /// Identifies the deck to delete by index alone.
        /// </summary>
        public ReqDeleteDeckEventArgs(int deckIndex)
            : base()
        {
            _deckIndex = deckIndex;
        }

        public int _deckIndex { get; private set; }
    }

    public class ReqChangeDeckNameEventArgs : System.EventArgs
    {
        /// <summary>
        /// Both values are fixed after construction; the name is passed on without checks.
        /// </summary>
        public ReqChangeDeckNameEventArgs(int deckIndex, string deckName)
            : base()
        {
            _deckIndex = deckIndex;
            _deckName = deckName;
        }

        public int _deckIndex { get; private set; }

        public string _deckName { get; private set; }
    }

    public class ReqUseDeckEventArgs : System.EventArgs
    {
        /// <summary>
        /// Selects the deck to use by index.
        /// </summary>
        public ReqUseDeckEventArgs(int deckIndex)
            : base()
        {
            _deckIndex = deckIndex;
        }

        public int _deckIndex { get; private set; }
    }

    public class ReqModifyGreetingMsgEventArgs : System.EventArgs
    {
        /// <summary>
        /// Carries only the new greeting text.
        /// </summary>
        public ReqModifyGreetingMsgEventArgs(string greetingMsg)
            : base()
        {
            _greetingMsg = greetingMsg;
        }

        public string _greetingMsg { get; private set; }
    }
    #endregion

    #region DNA

    /// <summary>
    /// DNA選択結果要求
    /// </summary>
    public class ResDnaSetEventArgs : System.EventArgs
    {
        /// <summary>
        /// Wraps one DNA data object, stored by reference.
        /// </summary>
        public ResDnaSetEventArgs(DnaCvData dnaCvData)
            : base()
        {
            _dnaCvData = dnaCvData;
        }

        public DnaCvData _dnaCvData { get; private set; }
    }

    /// <summary>
    /// 敵陣営トラップセット
    /// </summary>
    public class ReqSetTrapEventArgs : System.EventArgs
    {
        /// <summary>
        /// Carries the DNA code object to place as a trap.
        /// </summary>
        public ReqSetTrapEventArgs(DnaCodeCvData dnaCodeCvData)
            : base()
        {
            _dnaCodeCvData = dnaCodeCvData;
        }

        public DnaCodeCvData _dnaCodeCvData { get; private set; }
    }

    /// <summary>
    /// 敵陣営トラップセット時の返答
    /// </summary>
    public class ResSetTrapEventArgs : System.EventArgs
    {
        /// <summary>
        /// Returns two separate counts, the current trap count and the owned trap count, and this
        /// class does not check that one fits within the other.
        /// </summary>
        public ResSetTrapEventArgs(int curTrapCount, int ownedTrapCount)
            : base()
        {
            _curTrapCount = curTrapCount;
            _ownedTrapCount = ownedTrapCount;
        }

        public int _curTrapCount { get; private set; }
        public int _ownedTrapCount { get; private set; }
    }

    /// <summary>
    /// トラップ数
    /// </summary>
    public class ResTrapCountEventArgs : System.EventArgs
    {
        /// <summary>
        /// Carries only the owned trap count.
        /// </summary>
        public ResTrapCountEventArgs(int ownedTrapCount)
            : base()
        {
            _ownedTrapCount = ownedTrapCount;
        }

        public int _ownedTrapCount { get; private set; }
    }

    #endregion

    #region Tutorial

    public class ResKaizinCardCollectionDataEventArgs : System.EventArgs
    {
        /// <summary>
        /// Keeps the caller's HashSet by reference, so the sender and handlers share the same set.
        /// </summary>
        public ResKaizinCardCollectionDataEventArgs(HashSet<int> kaizinCardDbIdHashSet)
        {
            _kaizinCardDbIdHashSet = kaizinCardDbIdHashSet;
        }

        public HashSet<int> _kaizinCardDbIdHashSet { get; private set; }
    }

    #endregion

    # region　プレゼントBox

    public class ResGetGiftsEventArgs : System.EventArgs
    {
        /// <summary>
        /// The gift list is stored as passed, with no copy.
        /// </summary>
        public ResGetGiftsEventArgs(List<GiftCvData> giftBoxDataCvList)
        {
            _giftBoxList = giftBoxDataCvList;
        }

        public List<GiftCvData> _giftBoxList { get; private set; }
    }

    /// <summary>
    /// 一個受け取る
    /// </summary>
    public class ReqAcceptGiftEventArgs : System.EventArgs
    {
        /// <summary>
        /// Accepts one gift, identified by its long id.
        /// </summary>
        public ReqAcceptGiftEventArgs(long giftId)
        {
            _giftId = giftId;
        }

        public long _giftId { get; private set; }
    }

    public class ResAcceptGiftEventArgs : System.EventArgs
    {
        /// <summary>
        /// The removed gift ids and the error codes are stored as two independent lists, and
        /// nothing here pairs them by index or checks that their lengths match.
        /// </summary>
        public ResAcceptGiftEventArgs(List<long> removedGifts, List<int> errors)
        {
            _removedGifts = removedGifts;
            _errors = errors;
        }

        public List<long> _removedGifts { get; private set; }

        public List<int> _errors { get; private set; }
    }

    public class ResAcceptAllGiftsEventArgs : System.EventArgs
    {
        /// <summary>
        /// Has the same shape as the single-gift result, with both lists stored by reference.
        /// </summary>
        public ResAcceptAllGiftsEventArgs(List<long> removedGifts, List<int> errors)
        {
            _removedGifts = removedGifts;
            _errors = errors;
        }

        public List<long> _removedGifts { get; private set; }

        public List<int> _errors { get; private set; }
    }


    #endregion

    #region ユーザー情報
    /// <summary>
    /// 招待
    /// </summary>
    public class ReqCheckInviteCodeEventArgs : System.EventArgs
    {
        public long _code;

        /// <summary>
        /// The invite code travels as a long and is held in a public field.
        /// </summary>
        public ReqCheckInviteCodeEventArgs(long code)
            : base()
        {
            _code = code;
        }
    }

    public partial class ResCheckInviteCodeEventArgs : System.EventArgs
    {
        /// <summary>
        /// Starts as false, the default for bool, until something assigns it.
        /// </summary>
        public bool _isSuccess;
    }

    #endregion
}
