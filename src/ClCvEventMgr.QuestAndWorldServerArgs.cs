/*
 * Defines the EventArgs payloads that ClCvEventMgr passes for requests and responses. They cover
 * invite and pre-register codes, CPI rewards, language and country changes, live event status,
 * Kaizin card training and socket equipping, the card album, daily, event and achievement quests,
 * battle missions, supporter setup and world server migration. Payloads are filled by their
 * constructors and then exposed as private-set properties or plain public fields. Several response
 * classes split or copy the incoming status collections, so later edits to the caller's array or
 * list do not reach the stored list. Others keep the caller's references as they are.
 */
using System;
using System.Collections.Generic;

public partial class ClCvEventMgr
{
	public partial class ResCheckInviteCodeEventArgs : EventArgs
	{
		/// <summary>
		/// Carries only whether the invite code check succeeded, as a bool.
		/// </summary>
		public ResCheckInviteCodeEventArgs(bool isSuccess) { _isSuccess = isSuccess; }
	}

	//PreRegisterCode
	public class ReqPreRegisterCodeEventArgs : EventArgs
	{
		public ReqPreRegisterCodeEventArgs(string code) { _code = code; }
		public string _code { get; private set; }
	}
	public class ResPreRegisterCodeEventArgs : EventArgs
	{
		/// <summary>
		/// The int error is passed through as given; this class does not interpret it.
		/// </summary>
		public ResPreRegisterCodeEventArgs(int error) { _error = error; }
		public int _error { get; private set; }
	}

	//ReqRewardCpi
	public class ReqRewardCpiEventArgs : EventArgs
	{
		public ReqRewardCpiEventArgs(string reward) { _reward = reward; }
		public string _reward;
	}
	public class ResRewardCpiEventArgs : EventArgs
	{
		/// <summary>
		/// _delta is a public field, so handlers can change it after construction, unlike the
		/// private-set properties used elsewhere in this file.
		/// </summary>
		public ResRewardCpiEventArgs(int delta) { _delta = delta; }
		public int _delta;
	}
	// リクエスト・レスポンス

	//ReqChangeLangType
	public class ReqChangeLangTypeEventArgs : EventArgs
    {
        public ReqChangeLangTypeEventArgs(int changeCountry) { _changeCountry = changeCountry; }
        public int _changeCountry;
    }

	public class ResAccumEventStatusEventArgs : EventArgs
	{
		/// <summary>
		/// Wraps one LiveEventStatus, readable by handlers but settable only here.
		/// </summary>
		public ResAccumEventStatusEventArgs(Entity.LiveEventStatus status) { _status = status; }
		public Entity.LiveEventStatus _status { get; private set; }
	}


    #region KaizinCard関連イベント
    /// <summary>
    /// ReqTrainingKaizinCardイベント通知
    /// </summary>
    public class ReqTrainingKaizinCardEventArgs : EventArgs
    {
        /// <summary>
        /// The material numbers are copied into the field's own list, so later edits to the
        /// caller's list leave this payload unchanged; a null list throws ArgumentNullException
        /// from AddRange.
        /// </summary>
        public ReqTrainingKaizinCardEventArgs(long baseKaizinCardNo, List<long> matPartsCardNoList, int slotIndex)
        {
            _baseKaizinCardNo = baseKaizinCardNo;
            _matPartsCardNoList.AddRange(matPartsCardNoList);
            _slotIndex = slotIndex;
        }
        public long _baseKaizinCardNo;
        // 2015/4/27 現在、トレーニングで使う素材はパーツカードだけ 2016/10/14 改造カードも可能になった
        public List<long> _matPartsCardNoList = new List<long>();
        public int _slotIndex;
    }

    /// <summary>
    /// ResTrainingKaizinCardイベント通知
    /// </summary>
    public class ResTrainingKaizinCardEventArgs : EventArgs
    {
        public ResTrainingKaizinCardEventArgs(KaizinCardDataCv kaizinCardDataCv)
        {
            _kaizinCardDataCv = kaizinCardDataCv;
        }
        public KaizinCardDataCv _kaizinCardDataCv;
    }

    /// <summary>
    /// ReqEquipPartsToKaizinSockイベント通知
    /// </summary>
    public class ReqEquipPartsToKaizinSockEventArgs : EventArgs
    {
        /// <summary>
        /// Carries one material card and a target slot, plus two bool flags passed through
        /// unchanged to whoever handles the request.
        /// </summary>
        public ReqEquipPartsToKaizinSockEventArgs(long baseKaizinCardNo, long matPartsCardNo, int slotIndex, bool useDnaCode, bool useExpRecoder)
        {
            _baseKaizinCardNo = baseKaizinCardNo;
            _matPartsCardNo = matPartsCardNo;
            _slotIndex = slotIndex;
            _useDnaCode = useDnaCode;
            _useExpRecoder = useExpRecoder;
        }
        public long _baseKaizinCardNo;
        public long _matPartsCardNo;
        public int _slotIndex;
        public bool _useDnaCode;
        public bool _useExpRecoder;
    }

    /// <summary>
    /// ResEquipPartsToKaizinSockイベント通知
    /// </summary>
    public class ResEquipPartsToKaizinSockEventArgs : EventArgs
    {
        public ResEquipPartsToKaizinSockEventArgs(KaizinCardDataCv kaizinCardDataCv)
        {
            _kaizinCardDataCv = kaizinCardDataCv;
        }
        public KaizinCardDataCv _kaizinCardDataCv;
    }

	//// カードアルバム情報取得通知
	public class ResGetCardAlbumEventArgs : EventArgs
	{
		/// <summary>
		/// Both collections are stored by reference, not copied, so the handler sees any later
		/// change the sender makes to the list or set.
		/// </summary>
		public ResGetCardAlbumEventArgs( List<int> collectedCardList, HashSet<int> cardIdHashSet )
		{
			_collectedCardList = collectedCardList;
			_cardIdHashSet = cardIdHashSet;
		}
		public List<int> _collectedCardList;
		public HashSet<int> _cardIdHashSet;
	}
    #endregion

    #region デイリークエスト・達成率クエスト通知
    public class ResGetDailyQuestStatusEventArgs : EventArgs
    {
        /// <summary>
        /// The first array entry is split off as _topDailyQuestStat, and entries from index 1
        /// onward are copied into _dailyQuestStats. For example, an array of four statuses gives
        /// one top entry and a list of three, while a single-entry array leaves the list empty. An
        /// empty array throws IndexOutOfRangeException on the first read.
        /// </summary>
        public ResGetDailyQuestStatusEventArgs(Entity.DailyQuestStatus[] dailyQuestStats)
        {
			_topDailyQuestStat = dailyQuestStats[0];
			_dailyQuestStats = new List<Entity.DailyQuestStatus>();
			for(int i = 1; i < dailyQuestStats.Length; i++)
			{
				_dailyQuestStats.Add( dailyQuestStats[i] );
			}
        }

		public Entity.DailyQuestStatus _topDailyQuestStat = null;

        public List<Entity.DailyQuestStatus> _dailyQuestStats = null;
    }

    public class ReqAcceptDailyQuestRewardEventArgs : EventArgs
    {
        public ReqAcceptDailyQuestRewardEventArgs(int questId)
        {
            _questId = questId;
        }

        public int _questId { get; private set; }
    }

    public class ResAcceptDailyQuestRewardEventArgs : EventArgs
    {
        /// <summary>
        /// Same split as ResGetDailyQuestStatusEventArgs, done on a List: element 0 becomes the top
        /// entry and the rest are copied in order. An empty list throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public ResAcceptDailyQuestRewardEventArgs(List<Entity.DailyQuestStatus> dailyQuestStats)
        {
		_topDailyQuestStat = dailyQuestStats[0];
		_dailyQuestStats = new List<Entity.DailyQuestStatus>();
		for(int i = 1; i < dailyQuestStats.Count; i++)
		{
			_dailyQuestStats.Add( dailyQuestStats[i] );
		}
        }

		public Entity.DailyQuestStatus _topDailyQuestStat = null;

        public List<Entity.DailyQuestStatus> _dailyQuestStats = null;
    }

    public class ResGetEventQuestStatusEventArgs : EventArgs
    {
        /// <summary>
        /// Copies entries from startIndex to the end, skipping the leading ones; with the default
        /// of 1 and an array of five, entries 1 to 4 are kept. A startIndex at or past the array
        /// length leaves the list empty, and a negative one throws on the first read.
        /// </summary>
        public ResGetEventQuestStatusEventArgs(Entity.DailyQuestStatus[] eventQuestStats, int startIndex = 1)
        {
			_startIndex = startIndex;
            _eventQuestStats = new List<Entity.DailyQuestStatus>();
            for (int i = startIndex; i < eventQuestStats.Length; i++)
            {
                _eventQuestStats.Add(eventQuestStats[i]);
            }
        }

        // クエストは入っていないので開始インデックスを１とする。
        public int _startIndex = 1;
        public List<Entity.DailyQuestStatus> _eventQuestStats = null;
    }

    public class ReqAcceptEventQuestRewardEventArgs : EventArgs
    {
        public ReqAcceptEventQuestRewardEventArgs(int questId)
        {
            _questId = questId;
        }

        public int _questId { get; private set; }
    }

    public class ResAcceptEventQuestRewardEventArgs : EventArgs
    {
        /// <summary>
        /// Copies from startIndex to the end the same way as ResGetEventQuestStatusEventArgs; only
        /// the copied list is kept, not startIndex.
        /// </summary>
        public ResAcceptEventQuestRewardEventArgs(List<Entity.DailyQuestStatus> eventQuestStats, int startIndex = 1)
        {
			_eventQuestStats = new List<Entity.DailyQuestStatus>();
			for( int i = startIndex; i < eventQuestStats.Count; i++ )
			{
				_eventQuestStats.Add( eventQuestStats[i] );
			}
        }

        public List<Entity.DailyQuestStatus> _eventQuestStats = null;
    }

    public class ResGetAchieveQuestStatusEventArgs : EventArgs
    {
        public ResGetAchieveQuestStatusEventArgs(Entity.AchievementStatus[] achieveQuestStats)
        {
            // The List constructor copies the array's elements into a new list; a null array
            // throws ArgumentNullException.
            _achieveQuestStats = new List<Entity.AchievementStatus>(achieveQuestStats);
        }

        public List<Entity.AchievementStatus> _achieveQuestStats = null;
    }

    public class ReqAcceptAchieveQuestRewardEventArgs : EventArgs
    {
        public ReqAcceptAchieveQuestRewardEventArgs(int achieveId)
        {
            _achieveId = achieveId;
        }

        public int _achieveId { get; private set; }
    }

    public class ResAcceptAchieveQuestRewardEventArgs : EventArgs
    {
        public ResAcceptAchieveQuestRewardEventArgs(List<Entity.AchievementStatus> achieveQuestStats)
        {
            // Copies the caller's list the same way, so the payload owns its list.
            _achieveQuestStats = new List<Entity.AchievementStatus>(achieveQuestStats);
        }

        public List<Entity.AchievementStatus> _achieveQuestStats = null;
    }
    #endregion

    #region バトルミッション関連
    public class ReqEnterBattleMissionEventArgs : EventArgs
    {
        /// <summary>
        /// _missionId is a public field while the save data is a private-set property, so only the
        /// id can be reassigned after construction.
        /// </summary>
        public ReqEnterBattleMissionEventArgs(int missionId, BattleMissionSaveData saveData)
        {
            _missionId = missionId;
            _battleMissionSaveData = saveData;
        }

        public int _missionId;
        public BattleMissionSaveData _battleMissionSaveData { get; private set; }
    }

    public class ResEnterBattleMissionEventArgs : EventArgs
    {
        /// <summary>
        /// Pairs the entry result type with the UI data to show; both are passed through unchanged.
        /// </summary>
        public ResEnterBattleMissionEventArgs(EnterMissionResultType enterMissionType, BattleMissionBattleUiData uiData)
        {
            _enterMissionType = enterMissionType;
            _battleMissionBattleUiData = uiData;
        }

        public EnterMissionResultType _enterMissionType;
        public BattleMissionBattleUiData _battleMissionBattleUiData;
    }

    public class ReqExitBattleMissionEventArgs : EventArgs
    {
        public ReqExitBattleMissionEventArgs(bool isCleared)
        {
            _isCleared = isCleared;
        }

        public bool _isCleared { get; private set; }
    }

    public class ResExitBattleMissionEventArgs : EventArgs
    {
        /// <summary>
        /// Holds no data; raising the event is the whole message.
        /// </summary>
        public ResExitBattleMissionEventArgs()
        {
        }
    }

    public class ResRetreatBattleMissionEventArgs : EventArgs
    {
        public ResRetreatBattleMissionEventArgs(long changedCoin)
        {
            _changedCoin = changedCoin;
        }

        public long _changedCoin { get; private set; }
    }

    public class ReqContinueBattleMissionEventArgs : EventArgs
    {
        /// <summary>
        /// Like the exit response, this request carries nothing.
        /// </summary>
        public ReqContinueBattleMissionEventArgs()
        {
        }
    }

    public class ResContinueBattleMissionEventArgs : EventArgs
    {
        /// <summary>
        /// Returns the error code together with a guts count, both settable only here.
        /// </summary>
        public ResContinueBattleMissionEventArgs(ClientErrorCode clientErrorCode, int curGuts)
        {
            _clientErrorCode = clientErrorCode;
            _curGuts = curGuts;
        }

        public ClientErrorCode _clientErrorCode { get; private set; }
        public int _curGuts { get; private set; }
    }

    public class ReqReceiveRewardAgainEventArgs : EventArgs
    {
        public ReqReceiveRewardAgainEventArgs(bool isRewardAgain)
        {
            _isRewardAgain = isRewardAgain;
        }

        public bool _isRewardAgain { get; private set; }
    }

    public class ResReceiveRewardAgainEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the error code and the slot pattern for the reward.
        /// </summary>
        public ResReceiveRewardAgainEventArgs(ClientErrorCode clientErrorCode, TacticsMachSlotPattern rewardTmSlotPattern)
        {
            _clientErrorCode = clientErrorCode;
            _rewardTmSlotPattern = rewardTmSlotPattern;
        }

        public ClientErrorCode _clientErrorCode { get; private set; }
        public TacticsMachSlotPattern _rewardTmSlotPattern { get; private set; }
    }
    #endregion

    #region Deck編成関連
    public class ReqSetSupporterEventArgs : EventArgs
    {
        /// <summary>
        /// The supporter number list is copied into a new list, so the stored list is not the
        /// caller's; the base card number and supporter type are kept as given.
        /// </summary>
        public ReqSetSupporterEventArgs(long baseKaizinCardNo, SupporterType supporterType, List<long> supporterNoList)
        {
            _baseKaizinCardNo = baseKaizinCardNo;
            _supporterType = supporterType;
            _supporterNoList = new List<long>(supporterNoList);
        }

        public long _baseKaizinCardNo { get; private set; }
        public SupporterType _supporterType { get; private set; }
        public List<long> _supporterNoList { get; private set; }
    }
    #endregion

    #region 世界サーバー移行関連
    /// 世界サーバー移行イベント通知
    public class ReqStartWorldServerMigrationEventArgs : EventArgs
    {
        /// <summary>
        /// The playerName argument is stored as _leaderName; password and forced are passed through
        /// without checks.
        /// </summary>
        public ReqStartWorldServerMigrationEventArgs(string accountName, string playerName, string password, bool forced)
        {
            _accountName = accountName;
            _leaderName = playerName;
            _password = password;
            _forced = forced;
        }

        public string _accountName { get; private set; }
        public string _leaderName { get; private set; }
        public string _password { get; private set; }
        public bool _forced { get; private set; }
    }

    public class ResStartWorldServerMigrationEventArgs : EventArgs
    {
        /// <summary>
        /// Unpacks error, playerName and lv from the result into separate properties, renaming
        /// playerName to _leaderName.
        /// </summary>
        public ResStartWorldServerMigrationEventArgs(Entity.ServerMigrationResult result)
        {
            _error = result.error;
            _leaderName = result.playerName;
            _lv = result.lv;
        }
        public int _error { get; private set; }
        public string _leaderName { get; private set; }
        public int _lv { get; private set; }
    }
    #endregion

	#region 国別設定選択シーン関連
	/// 国別設定選択を行う　リクエストのイベント通知
	public class ReqSelectCountryEventArgs : EventArgs
	{
		/// <summary>
		/// The constructor overwrites the string.Empty default, so passing null leaves _countryCode
		/// null.
		/// </summary>
		public ReqSelectCountryEventArgs(string countryCode)
		{
			_countryCode = countryCode;
		}
		public string _countryCode = string.Empty;
	}

	/// 国別設定選択を行う　レスポンスのイベント通知
	public class ResSelectCountryEventArgs : EventArgs
	{
		public ResSelectCountryEventArgs(Entity.SetCountryCodeResult result)
		{
			// Only the country code is taken from the result.
			_countryCode = result.countryCode;
		}

		public string _countryCode = string.Empty;
	}

	#endregion

	/// <summary>
	/// A delegate with no parameters and no return value, so subscribers receive no payload with
	/// the deck-set response.
	/// </summary>
	public delegate void HandleResSetDeckEventType();
}
