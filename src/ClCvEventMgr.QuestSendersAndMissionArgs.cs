/*
 * Static senders that raise this class's paired request and response events for codes, rewards,
 * language, rankings, cards, quests, battle missions, supporters and migration, together with the
 * EventArgs classes that carry data on these and other events. A request sender first hands the
 * caller's callback to SetEventHandler for the matching response field, then raises the request
 * field through CallEventHandler. The matching response sender later raises whatever is stored in
 * that response field. The handler fields are static, so every caller shares them. The argument
 * classes mostly hold the values they are given; a few copy incoming lists or dictionaries, so
 * later edits by the sender do not reach the receiver.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Entity;

/**
各種 Event 処理
*/
public partial class ClCvEventMgr
{
	#region ToText#Event
    #region SecureRanking 関連
    /// <summary>
    /// 起動キーチェックリクエスト
    /// </summary>
    public static void SendReqPreRegisterCodeEvent(EventArgs eventArgs, EventHandlerWithArgs eventHandler)
    {
		// The response callback is stored before the request is raised. A request handler that
		// replies at once through SendResPreRegisterCodeEvent therefore already finds it in place.
		// The field is passed by ref so SetEventHandler can assign the static field itself.
		SetEventHandler(ref HandleResPreRegisterCodeEvent, eventHandler);
		// The third argument is true in every call in this group; eventArgs is forwarded
		// unchanged.
		CallEventHandler(HandleReqPreRegisterCodeEvent, eventArgs, true);
    }
	
	/// <summary>
    /// 起動キーチェックレスポンス
    /// </summary>
    public static void SendResPreRegisterCodeEvent(EventArgs eventArgs = null)
    {
        // Raises whatever handler the response field holds at the moment, normally the callback
        // last stored by SendReqPreRegisterCodeEvent; eventArgs defaults to null when the reply
        // carries no data.
        CallEventHandler(HandleResPreRegisterCodeEvent, eventArgs, true);
    }

    /// <summary>
    /// CPIコード入力成功
    /// </summary>
    public static void SendInputCodeEvent(EventArgs eventArgs = null)
    {
        // No sender in this group calls SetEventHandler on this field, so this only raises the
        // handler already stored there.
        CallEventHandler(HandleInputCodeEvent, eventArgs, true);
    }
	/**
    CPI報酬リクエスト
    */
    public static void SendReqRewardCpiEvent(EventArgs eventArgs, EventHandlerWithArgs eventHandler)
    {
        // Same order as the other request senders: the reward callback goes into the response
        // field first, then the request is raised.
        SetEventHandler(ref HandleResRewardCpiEvent, eventHandler);
        CallEventHandler(HandleReqRewardCpiEvent, eventArgs, true);
    }

    /**
    CPI報酬取得完了
    */
    public static void SendResRewardCpiEvent(EventArgs eventArgs = null)
    {
        // Delivers the reward result to the callback stored by SendReqRewardCpiEvent.
        CallEventHandler(HandleResRewardCpiEvent, eventArgs, true);
    }

    /**
    * 言語コードリクエスト
    */
    public static void SendReqChangeLangTypeEvent(EventArgs eventArgs, EventHandlerWithArgs eventHandler)
    {
        // Stores the caller's callback for the language reply before raising the request, so an
        // immediate reply still reaches it.
        SetEventHandler(ref HandleResChangeLangTypeEvent, eventHandler);
        CallEventHandler(HandleReqChangeLangTypeEvent, eventArgs, true);
    }

    /**
    * 言語コード取得完了
    */
    public static void SendResChangeLangTypeEvent(EventArgs eventArgs = null)
    {
        // Raises the language response field; a null eventArgs is passed through as is.
        CallEventHandler(HandleResChangeLangTypeEvent, eventArgs, true);
    }

    /**
    * 集計イベント情報リクエスト
    */
    public static void SendReqAccumEventStatusEvent(EventArgs eventArgs, EventHandlerWithArgs eventHandler)
    {
        // Callback first, request second, as in every Req sender here.
        SetEventHandler(ref HandleResAccumEventStatusEvent, eventHandler);
        CallEventHandler(HandleReqAccumEventStatusEvent, eventArgs, true);
    }

    /**
    * 集計イベント情報取得完了
    */
    public static void SendResAccumEventStatusEvent(EventArgs eventArgs = null)
    {
        // Raises the callback stored by SendReqAccumEventStatusEvent.
        CallEventHandler(HandleResAccumEventStatusEvent, eventArgs, true);
    }

    /**
    * 集計イベントランキング情報リクエスト
    */
    public static void SendReqAccumEventRankingBoardEvent(EventArgs eventArgs, EventHandlerWithArgs eventHandler)
    {
        // Stores the ranking callback, then raises the ranking request.
        SetEventHandler(ref HandleResAccumEventRankingBoardEvent, eventHandler);
        CallEventHandler(HandleReqAccumEventRankingBoardEvent, eventArgs, true);
    }

    /**
    * 集計イベントランキング情報取得完了
    */
    public static void SendResAccumEventRankingBoardEvent(EventArgs eventArgs = null)
    {
        // Delivers the ranking reply to the stored ranking callback.
        CallEventHandler(HandleResAccumEventRankingBoardEvent, eventArgs, true);
    }

	//--------------------------------------------------------------------------
    // デイリーミッションのオープン回数初期化
    //--------------------------------------------------------------------------
    /// <summary>
    /// デイリーミッションのオープン回数初期化イベントリクエスト
    /// </summary>
    public static void SendDailyMissionOpenTimesInitEvent()
    {
        // Passes null as the event args and stores no response callback, so listeners on this
        // field receive no data with the event.
        CallEventHandler(HandleDailyMissionOpenTimesInitEvent, null, true);
    }

    /// <summary>
    /// 鼓神カード訓練リクエスト
    /// </summary>
    public static void SendReqTrainingKaizinCardEvent(EventHandlerWithArgs eventHandler, EventArgs eventArgs = null)
    {
        // From here the parameter order flips for several senders: the callback comes first and
        // eventArgs is optional, so a call may pass only the callback. Argument order must be
        // checked per method.
        SetEventHandler(ref HandleResTrainingKaizinCardEvent, eventHandler);
        CallEventHandler(HandleReqTrainingKaizinCardEvent, eventArgs, true);
    } 

    /// <summary>
    /// 鼓神カード訓練レスポンス
    /// </summary>
    public static void SendResTrainingKaizinCardEvent(EventArgs eventArgs = null)
    {
        // Raises the callback stored by SendReqTrainingKaizinCardEvent.
        CallEventHandler(HandleResTrainingKaizinCardEvent, eventArgs, true);
    } 

    /// <summary>
    /// キゾソック装着リクエスト
    /// </summary>
    public static void SendReqEquipPartsToKaizinSockEvent(EventHandlerWithArgs eventHandler, EventArgs eventArgs = null)
    {
        // Callback-first signature like the training sender; the stored callback is what
        // SendResEquipPartsToKaizinSockEvent later raises.
        SetEventHandler(ref HandleResEquipPartsToKaizinSockEvent, eventHandler);
        CallEventHandler(HandleReqEquipPartsToKaizinSockEvent, eventArgs, true);
    } 

    /// <summary>
    /// キゾソック装着レスポンス
    /// </summary>
    public static void SendResEquipPartsToKaizinSockEvent(EventArgs eventArgs = null)
    {
        // Hands the socket-equip reply to the stored callback.
        CallEventHandler(HandleResEquipPartsToKaizinSockEvent, eventArgs, true);
    } 

    /// <summary>
    /// カードアルバム取得リクエスト
    /// </summary>
    public static void SendReqGetCardAlbumEvent(EventHandlerWithArgs eventHandler, EventArgs eventArgs = null)
    {
        // The album request may be raised with null args when the caller omits them.
        SetEventHandler(ref HandleResGetCardAlbumEvent, eventHandler);
        CallEventHandler(HandleReqGetCardAlbumEvent, eventArgs, true);
    } 

    /// <summary>
    /// カードアルバム取得レスポンス
    /// </summary>
    public static void SendResGetCardAlbumEvent(EventArgs eventArgs = null)
    {
        // Raises the album response field with the given args or null.
        CallEventHandler(HandleResGetCardAlbumEvent, eventArgs, true);
    } 

    /// <summary>
    /// デイリークエスト取得リクエスト
    /// </summary>
    public static void SendReqGetDailyQuestStatusEvent(EventHandlerWithArgs eventHandler, EventArgs eventArgs = null)
    {
        // Callback-first, args optional; the callback is stored before the status request goes
        // out.
        SetEventHandler(ref HandleResGetDailyQuestStatusEvent, eventHandler);
        CallEventHandler(HandleReqGetDailyQuestStatusEvent, eventArgs, true);
    } 

    /// <summary>
    /// デイリークエスト取得レスポンス
    /// </summary>
    public static void SendResGetDailyQuestStatusEvent(EventArgs eventArgs = null)
    {
        // Delivers the daily quest status to the stored callback.
        CallEventHandler(HandleResGetDailyQuestStatusEvent, eventArgs, true);
    } 

    /// <summary>
    /// デイリークエスト報酬取得リクエスト
    /// </summary>
    public static void SendReqAcceptDailyQuestRewardEvent(EventArgs eventArgs, EventHandlerWithArgs eventHandler)
    {
        // Back to args-first order, with both arguments required.
        SetEventHandler(ref HandleResAcceptDailyQuestRewardEvent, eventHandler);
        CallEventHandler(HandleReqAcceptDailyQuestRewardEvent, eventArgs, true);
    } 

    /// <summary>
    /// デイリークエスト報酬取得レスポンス
    /// </summary>
    public static void SendResAcceptDailyQuestRewardEvent(EventArgs eventArgs = null)
    {
        // Raises the reward response field for daily quests.
        CallEventHandler(HandleResAcceptDailyQuestRewardEvent, eventArgs, true);
    } 

    /// <summary>
    /// イベントクエスト取得リクエスト
    /// </summary>
    public static void SendReqGetEventQuestStatusEvent(EventHandlerWithArgs eventHandler, EventArgs eventArgs = null)
    {
        // Callback-first with optional args, matching the daily status sender.
        SetEventHandler(ref HandleResGetEventQuestStatusEvent, eventHandler);
        CallEventHandler(HandleReqGetEventQuestStatusEvent, eventArgs, true);
    } 

    /// <summary>
    /// イベントクエスト取得レスポンス
    /// </summary>
    public static void SendResGetEventQuestStatusEvent(EventArgs eventArgs = null)
    {
        // Delivers the event quest status to the stored callback.
        CallEventHandler(HandleResGetEventQuestStatusEvent, eventArgs, true);
    } 

    /// <summary>
    /// イベントクエスト報酬取得リクエスト
    /// </summary>
    public static void SendReqAcceptEventQuestRewardEvent(EventArgs eventArgs, EventHandlerWithArgs eventHandler)
    {
        // Args-first order with both arguments required, like the daily reward sender.
        SetEventHandler(ref HandleResAcceptEventQuestRewardEvent, eventHandler);
        CallEventHandler(HandleReqAcceptEventQuestRewardEvent, eventArgs, true);
    } 

    /// <summary>
    /// イベントクエスト報酬取得レスポンス
    /// </summary>
    public static void SendResAcceptEventQuestRewardEvent(EventArgs eventArgs = null)
    {
        // Raises the event quest reward response field.
        CallEventHandler(HandleResAcceptEventQuestRewardEvent, eventArgs, true);
    } 

    /// <summary>
    /// 大台クエスト取得リクエスト
    /// </summary>
    public static void SendReqGetAchieveQuestStatusEvent(EventHandlerWithArgs eventHandler, EventArgs eventArgs = null)
    {
        // Callback-first with optional args; same pattern as the other status senders.
        SetEventHandler(ref HandleResGetAchieveQuestStatusEvent, eventHandler);
        CallEventHandler(HandleReqGetAchieveQuestStatusEvent, eventArgs, true);
    } 

    /// <summary>
    /// 大台クエスト取得レスポンス
    /// </summary>
    public static void SendResGetAchieveQuestStatusEvent(EventArgs eventArgs = null)
    {
        // Delivers the status reply to the stored callback.
        CallEventHandler(HandleResGetAchieveQuestStatusEvent, eventArgs, true);
    } 

    /// <summary>
    /// 大台クエスト報酬取得リクエスト
    /// </summary>
    public static void SendReqAcceptAchieveQuestRewardEvent(EventArgs eventArgs, EventHandlerWithArgs eventHandler)
    {
        // Stores the reward callback, then raises the reward request.
        SetEventHandler(ref HandleResAcceptAchieveQuestRewardEvent, eventHandler);
        CallEventHandler(HandleReqAcceptAchieveQuestRewardEvent, eventArgs, true);
    } 

    /// <summary>
    /// 大台クエスト報酬取得レスポンス
    /// </summary>
    public static void SendResAcceptAchieveQuestRewardEvent(EventArgs eventArgs = null)
    {
        // Raises the reward response field with the given args or null.
        CallEventHandler(HandleResAcceptAchieveQuestRewardEvent, eventArgs, true);
    } 

    /// <summary>
    /// バトルミッション開始リクエスト
    /// </summary>
    public static void SendReqEnterBattleMissionEvent(EventArgs eventArgs,EventHandlerWithArgs eventHandler)
    {
        // Battle mission senders all take args first and the callback second.
        SetEventHandler(ref HandleResEnterBattleMissionEvent, eventHandler);
        CallEventHandler(HandleReqEnterBattleMissionEvent, eventArgs, true);
    }

	/// <summary>
    /// バトルミッション開始レスポンス
    /// </summary>
    public static void SendResEnterBattleMissionEvent(EventArgs eventArgs = null)
    {
        // Raises the stored enter callback.
        CallEventHandler(HandleResEnterBattleMissionEvent, eventArgs, true);
    }
	
	/// <summary>
    /// バトルミッション終了リクエスト
    /// </summary>
    public static void SendReqExitBattleMissionEvent(EventArgs eventArgs, EventHandlerWithArgs eventHandler)
    {
        // Stores the exit callback before raising the exit request.
        SetEventHandler(ref HandleResExitBattleMissionEvent, eventHandler);
        CallEventHandler(HandleReqExitBattleMissionEvent, eventArgs, true);
    }

	/// <summary>
    /// バトルミッション終了レスポンス
    /// </summary>
    public static void SendResExitBattleMissionEvent(EventArgs eventArgs)
    {
        // Unlike the other response senders, eventArgs has no default here, so every call must
        // pass a value, though null is still accepted by the type.
        CallEventHandler(HandleResExitBattleMissionEvent, eventArgs, true);
    }

    /// <summary>
    /// バトルミッション中断リクエスト
    /// </summary>
    public static void SendReqRetreatBattleMissionEvent(EventArgs eventArgs,EventHandlerWithArgs eventHandler)
    {
        // Stores the retreat callback, then raises the retreat request.
        SetEventHandler(ref HandleResRetreatBattleMissionEvent, eventHandler);
        CallEventHandler(HandleReqRetreatBattleMissionEvent, eventArgs, true);
    }

	/// <summary>
    /// バトルミッション中断レスポンス
    /// </summary>
    public static void SendResRetreatBattleMissionEvent(EventArgs eventArgs = null)
    {
        // Raises the stored retreat callback.
        CallEventHandler(HandleResRetreatBattleMissionEvent, eventArgs, true);
    }

    /// <summary>
    /// バトルミッション復活リクエスト
    /// </summary>
    public static void SendReqContinueBattleMissionEvent(EventArgs eventArgs,EventHandlerWithArgs eventHandler)
    {
        // Stores the continue callback before raising the continue request.
        SetEventHandler(ref HandleResContinueBattleMissionEvent, eventHandler);
        CallEventHandler(HandleReqContinueBattleMissionEvent, eventArgs, true);
    }

	/// <summary>
    /// バトルミッション復活レスポンス
    /// </summary>
    public static void SendResContinueBattleMissionEvent(EventArgs eventArgs = null)
    {
        // Raises the continue response field.
        CallEventHandler(HandleResContinueBattleMissionEvent, eventArgs, true);
    }

    /// <summary>
    /// 再戦開始リクエスト
    /// </summary>
    public static void SendReqReceiveRewardAgainEvent(EventArgs eventArgs,EventHandlerWithArgs eventHandler)
    {
        // Stores the callback for the repeat reward, then raises its request.
        SetEventHandler(ref HandleResReceiveRewardAgainEvent, eventHandler);
        CallEventHandler(HandleReqReceiveRewardAgainEvent, eventArgs, true);
    }

	/// <summary>
    /// 再戦開始レスポンス
    /// </summary>
    public static void SendResReceiveRewardAgainEvent(EventArgs eventArgs = null)
    {
        // Raises the response field for the repeat reward.
        CallEventHandler(HandleResReceiveRewardAgainEvent, eventArgs, true);
    }

    /// <summary>
    /// サポーター装着リクエスト
    /// </summary>
    public static void SendReqSetSupporterEvent(EventArgs eventArgs,EventHandlerWithArgs eventHandler)
    {
        // Supporter request follows the same store-then-raise order.
        SetEventHandler(ref HandleResSetSupporterEvent, eventHandler);
        CallEventHandler(HandleReqSetSupporterEvent, eventArgs, true);
    }

	/// <summary>
    /// サポーター装着レスポンス
    /// </summary>
    public static void SendResSetSupporterEvent(EventArgs eventArgs = null)
    {
        // Raises the supporter response field.
        CallEventHandler(HandleResSetSupporterEvent, eventArgs, true);
    }
	
    /// <summary>
    /// カタストロフィ移住リクエスト
    /// </summary>
    public static void SendReqStartWorldServerMigrationEvent(EventArgs eventArgs,EventHandlerWithArgs eventHandler)
    {
        // Stores the migration callback, then starts the migration request.
        SetEventHandler(ref HandleResStartWorldServerMigrationEvent, eventHandler);
        CallEventHandler(HandleReqStartWorldServerMigrationEvent, eventArgs, true);
    }

	/// <summary>
    /// カタストロフィ移住レスポンス
    /// </summary>
    public static void SendResStartWorldServerMigrationEvent(EventArgs eventArgs = null)
    {
        // Delivers the migration reply to the stored callback.
        CallEventHandler(HandleResStartWorldServerMigrationEvent, eventArgs, true);
    }

    /// <summary>
    /// カタストロフィ主人公国選択リクエスト
    /// </summary>
    public static void SendReqSelectCountryEvent(EventArgs eventArgs,EventHandlerWithArgs eventHandler)
    {
        // Stores the country callback before raising the selection request.
        SetEventHandler(ref HandleResSelectCountryEvent, eventHandler);
        CallEventHandler(HandleReqSelectCountryEvent, eventArgs, true);
    }

	/// <summary>
    /// カタストロフィ主人公国選択レスポンス
    /// </summary>
    public static void SendResSelectCountryEvent(EventArgs eventArgs = null)
    {
        // Raises the country selection response field.
        CallEventHandler(HandleResSelectCountryEvent, eventArgs, true);
    }

	/// <summary>
	/// TOPメニューのデータ取得レスポンス
	/// </summary>
	public class ResTopMenuDataCvEventArgs : EventArgs 
	{
		/// <summary>
		/// Public field holding the reference it was given; receivers see the same object the
		/// sender built.
		/// </summary>
		public TopMenuUiDataCv _topMenuUiDataCv;

		public ResTopMenuDataCvEventArgs(TopMenuUiDataCv topMenuUiDataCv)
		{
			this._topMenuUiDataCv = topMenuUiDataCv;
		}
	}
		
	/// <summary>
	/// Pairs a NotifyMsgType with one integer; nothing here limits the integer's range.
	/// </summary>
	public class NotifyMsgEventArgs : EventArgs
	{
		public NotifyMsgType _type;
		public int _value;

		public NotifyMsgEventArgs (NotifyMsgType type, int value)
		{
			this._type = type;
			this._value = value;
		}
	}
	

	
	/// <summary>
	/// 新エリアオープンメッセージは取れたかどうか
	/// </summary>
	public class NotifyOpenNewAreaEventArgs : EventArgs
	{
		/// <summary>
		/// Area id passed through unchanged.
		/// </summary>
		public int _areaDbId;

		public NotifyOpenNewAreaEventArgs (int areaDbId)
		{
			this._areaDbId = areaDbId;
		}
	}

	/// <summary>
	/// 獲得報酬点数
	/// </summary>
	public class UserRewardDataEventArgs : EventArgs
	{
		/// <summary>
		/// Holds the reward data reference as given, without copying.
		/// </summary>
		public UserRewardData _userRewardData;

		public UserRewardDataEventArgs (UserRewardData userRewardData)
		{
			this._userRewardData = userRewardData;
		}
	}

    /// <summary>
    /// アジトのデータ取得レスポンス
    /// </summary>
    public class ResAgitDataCvEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the hideout data reference as given.
        /// </summary>
        public AgitDataCv _agitDataCv;

        public ResAgitDataCvEventArgs(AgitDataCv agitDataCv)
        {
            this._agitDataCv = agitDataCv;
        }
    }	
	
	/// <summary>
	/// ログインポップアップ情報取得レスポンス
	/// </summary>
	public class ResLoginPopUpCvEventArgs : EventArgs
	{
		/// <summary>
		/// Single flag set once by the constructor but left as a public field, so receivers can
		/// still change it.
		/// </summary>
		public bool _dayConnect;

		public ResLoginPopUpCvEventArgs(bool dayConnect)
		{
			this._dayConnect = dayConnect;
		}
	}
	
	/// <summary>
	/// 「お知らせ」メッセージを表示する
	/// </summary>
	public class ActivateMsgPopUpUiEventArgs : EventArgs
	{
		/// <summary>
		/// Only this constructor sets _errorStr, because its setter is private.
		/// </summary>
		public ActivateMsgPopUpUiEventArgs (string errorStr)
		{
			this._errorStr = errorStr;
		}

		/// <summary>
		/// Read-only to receivers; null text is not rejected.
		/// </summary>
		public string _errorStr { get; private set; }
	}

	/// <summary>
	/// メンテナンス中・・・View NGの場合
	/// </summary>
	public class ResCanViewWebNoticeEventArgs : EventArgs
	{
		/// <summary>
		/// Public flag for the notice view result, writable by receivers.
		/// </summary>
		public bool _canView;

		public ResCanViewWebNoticeEventArgs(bool canView)
		{
			this._canView = canView;
		}
	}

	/// <summary>
	/// プレイヤー名
	/// </summary>
	public class ResPlayerNameEventArgs : EventArgs
	{
		/// <summary>
		/// Name stored as given; null or empty is not checked.
		/// </summary>
		public string _playerName;

		public ResPlayerNameEventArgs(string playerName)
		{
			this._playerName = playerName;
		}
	}
	/// <summary>
	/// 体力回復残り時間
	/// </summary>
	public class UpdateRemainingTimeForRecoverEnergyEventArgs : EventArgs
	{
		/// <summary>
		/// Both durations are stored as given; negative or zero spans are not rejected or clamped.
		/// </summary>
		public UpdateRemainingTimeForRecoverEnergyEventArgs(TimeSpan remainingTimeToRecoverEnergy, TimeSpan remainingTimeToRecoverBattleEnergy)
		{
			this._remainingTimeToRecoverEnergy = remainingTimeToRecoverEnergy;
			this._remainingTimeToRecoverBattleEnergy = remainingTimeToRecoverBattleEnergy;
		}

		/// <summary>
		/// Private setters keep both durations fixed after construction.
		/// </summary>
		public TimeSpan _remainingTimeToRecoverEnergy { get; private set; }
		public TimeSpan _remainingTimeToRecoverBattleEnergy { get; private set; }
	}
	/// <summary>
	/// 自動制御有効化リクエスト
	/// </summary>
	public class ReqActivateAutoControlEventArgs : EventArgs
	{
		/// <summary>
		/// Only isActive is required; a one-argument call leaves both the save flag and the message
		/// flag true.
		/// </summary>
		public ReqActivateAutoControlEventArgs(bool isActive, bool isSave = true, bool isMsg = true)
		{
			//自分が自動制御を行っている状態
			this._isActive = isActive;
			//設定保存
			this._isSave = isSave;
			//メッセージ
			this._isMsg = isMsg;
		}

		/// <summary>
		/// All three flags have private setters, so a receiver cannot change the request it was
		/// handed.
		/// </summary>
		public bool _isActive { get; private set; }
		public bool _isSave { get; private set; }
		public bool _isMsg { get; private set; }
	}
	/// <summary>
	/// 自動制御有効化レスポンス
	/// </summary>
	public class ResActivateAutoControlEventArgs : EventArgs
	{
		/// <summary>
		/// isMsg defaults to true, matching the request args above.
		/// </summary>
		public ResActivateAutoControlEventArgs(SlotMachControlType controlType, bool isMsg = true)
		{
			this._controlType = controlType;
			this._isMsg = isMsg;
		}

		/// <summary>
		/// Fixed after construction, like the request's flags.
		/// </summary>
		public SlotMachControlType _controlType { get; private set; }
		public bool _isMsg { get; private set; }
	}
	#endregion

	#region -ToText#Event
	//--------------------------------------------------------------------------
	// バンドルダウンロードゲージ表示処理
	//--------------------------------------------------------------------------

	/// <summary>
	/// 更新する
	/// </summary>
	public class UpdateBundleDownloadGaugeEventArgs : EventArgs
	{
		/// <summary>
		/// The two ratios are stored without range checks, so values outside 0 to 1 pass through
		/// unchanged.
		/// </summary>
		public UpdateBundleDownloadGaugeEventArgs(string msg, float loadRatio, float wwwProgressRatio)
		{
			_msg = msg;
			_loadRatio = loadRatio;
			_wwwProgressRatio = wwwProgressRatio;
		}

		/// <summary>
		/// All three values are read-only to receivers.
		/// </summary>
		public string _msg { get; private set; }
		public float _loadRatio { get; private set; }
		public float _wwwProgressRatio { get; private set; }
	}
	//--------------------------------------------------------------------------
	// 通信量注意ウィンドウ
	//--------------------------------------------------------------------------

	/// <summary>
	/// 警告を始める
	/// </summary>
	public class WarningBundleDownloadEventArgs : EventArgs
	{
		/// <summary>
		/// Stores the warning text as given.
		/// </summary>
		public WarningBundleDownloadEventArgs(string msg)
		{
			_msg = msg;
		}

		public string _msg { get; private set; }
	}

	//--------------------------------------------------------------------------
	// デバッグメッセージ
	//--------------------------------------------------------------------------

	/// <summary>
	/// 更新する
	/// </summary>
	public class UpdateBundleDebugMsgEventArgs : EventArgs
	{
		/// <summary>
		/// Stores the debug text as given.
		/// </summary>
		public UpdateBundleDebugMsgEventArgs(string msg)
		{
			_msg = msg;
		}

		public string _msg { get; private set; }
	}


	//--------------------------------------------------------------------------
	// バージョンリクエスト関連
	//--------------------------------------------------------------------------

	/// <summary>
	/// リクエストを失敗した
	/// </summary>
	public class ReqVersionFailEventArgs : EventArgs
	{
		/// <summary>
		/// Stores the failure text as given.
		/// </summary>
		public ReqVersionFailEventArgs(string msg)
		{
			_msg = msg;
		}

		public string _msg { get; private set; }
	}
	#endregion

	#region Slot#UseItemEvent
    //--------------------------------------------------------------------------
    // 道具使用処理
    //--------------------------------------------------------------------------

    /// <summary>
    /// 道具使用するイベントargs
    /// </summary>
    public class UseItemEventArgs : EventArgs
    {
        /// <summary>
        /// normalItemId defaults to -1 when only the content type is passed.
        /// </summary>
        public UseItemEventArgs(ContentType contentType, long normalItemId = -1)
        {
            this._contentType = contentType;
            this._normalItemId = normalItemId;
        }

        /// <summary>
        /// Public fields, unlike the property-based args, so receivers can overwrite them.
        /// </summary>
        public ContentType _contentType;
        public long _normalItemId;
    }
    /// <summary>
    /// 道具使用レスポンス
    /// </summary>
    public class ResUseItemEventArgs : EventArgs
    {
        /// <summary>
        /// Carries only the error code.
        /// </summary>
        public ResUseItemEventArgs(ClientErrorCode errorCode)
        {
            _errorCode = errorCode;
        }

        public ClientErrorCode _errorCode;
    }
    #endregion
    //--------------------------------------------------------------------------
    // GreeLogin関連
    //--------------------------------------------------------------------------

    #region GreeLogInEvent
    /// <summary>
    /// ログインイベントargs
    /// </summary>
    public class ReqLogInEventArgs : EventArgs
    {
        /// <summary>
        /// The password is last and optional, defaulting to null; the other three values are
        /// required.
        /// </summary>
        public ReqLogInEventArgs(
            int accountIdType,
            string accountIdOrUuid,
            bool deviceCheck,
            string password = null)
        {
            // Fields are assigned in a different order from the parameters; each still receives
            // its own argument.
            this._accountIdType = accountIdType;
            this._accountIdOrUuid = accountIdOrUuid;
            this._password = password;
            this._deviceCheck = deviceCheck;
        }

        public int _accountIdType;
        public string _accountIdOrUuid;
        public string _password;
        public bool _deviceCheck;
    }

    /// <summary>
    /// ログインレスポンス
    /// </summary>
    public class ResLogInEventArgs : EventArgs
    {
        /// <summary>
        /// Only the error code is required; _missionId falls back to -1 and _needCharSelect to
        /// false.
        /// </summary>
        public ResLogInEventArgs(int errorCode, int missionId = -1, bool needCharSelect = false)
        {
            this._errorCode = errorCode;
            this._missionId = missionId;
            this._needCharSelect = needCharSelect;
        }

        /// <summary>
        /// The error code is a plain int here, while account creation reports a ClientErrorCode.
        /// </summary>
        public int _errorCode;
        public int _missionId;
        public bool _needCharSelect;
    }

    //--------------------------------------------------------------------------
    // アカウント作成関連
    //--------------------------------------------------------------------------

    /// <summary>
    /// アカウント作成イベント
    /// </summary>
    public class ReqCreateAccountEventArgs : EventArgs
    {
        /// <summary>
        /// newStart defaults to false, and password defaults to the empty string rather than to
        /// null as in ReqLogInEventArgs.
        /// </summary>
        public ReqCreateAccountEventArgs(string accountId, int type, bool newStart = false, string password = "")
        {
            this._accountId = accountId; // アカウントID
            this._type = type;
            this._password = password;
            this._newStart = newStart;
        }

        public string _accountId;
        public int _type;
        public string _password;
        public bool _newStart;
    }

    /// <summary>
    /// アカウント作成レスポンス
    /// </summary>
    public class ResCreateAccountEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are required; newStart is passed through.
        /// </summary>
        public ResCreateAccountEventArgs(ClientErrorCode clientErrorCode, bool newStart)
        {
            this._clientErrorCode = clientErrorCode;
            this._newStart = newStart;
        }

        public ClientErrorCode _clientErrorCode;
        public bool _newStart;
    }

    //--------------------------------------------------------------------------
    // キャラクタ選択関連
    //--------------------------------------------------------------------------

    /// <summary>
    /// 初期選択したキャラクタ情報送信イベント
    /// </summary>
    public class ReqSelectCharEventArgs : EventArgs
    {
        /// <summary>
        /// All five values are required and stored unchanged.
        /// </summary>
        public ReqSelectCharEventArgs(string accountId, int leaderId, string playerName, long inviteCode, string countryCode)
        {
            this._accountId = accountId;
            this._leaderId = leaderId;
            this._playerName = playerName;
            this._inviteCode = inviteCode;
            this._countryCode = countryCode;
        }

        public string _accountId;
        public int _leaderId;
        public string _playerName;
        public long _inviteCode;
        public string _countryCode;
    }

    /// <summary>
    /// 初期選択したキャラクタ情報応答イベント
    /// </summary>
    public class ResSelectCharEventArgs : EventArgs
    {
        /// <summary>
        /// Only an integer error code is returned for the selection.
        /// </summary>
        public ResSelectCharEventArgs(int errorCode)
        {
            this._errorCode = errorCode;
        }

        public int _errorCode;
    }
    #endregion

	#region AreaEvent
    /// <summary>
    /// エリアデータリクエスト
    /// </summary>
	public class ReqUpdateAreaDataEventArgs : EventArgs
	{
		/// <summary>
		/// Field keeps the spelling _aradDbId; every reader must use that name.
		/// </summary>
		public int _aradDbId;
		
		/// <summary>
		/// Stores the id as given.
		/// </summary>
		public ReqUpdateAreaDataEventArgs(int aradDbId)
		{
			this._aradDbId = aradDbId;
		}
	}

    /// <summary>
    /// 「ステージセレクトMAP」データの取得応答
    /// </summary>
	public class ResStageSelectDataEventArgs : EventArgs
	{
		/// <summary>
		/// The point value is set once here and is read-only afterwards.
		/// </summary>
		public ResStageSelectDataEventArgs(int hiramekiPoint)
		{
			this._hiramekiPoint = hiramekiPoint;
		}

		public int _hiramekiPoint { get; private set; }
	}
	//--------------------------------------------------------------------------
	// 「閃メキ」ミッション開放関連
	//--------------------------------------------------------------------------

	/// <summary>
	/// 「閃メキ」ミッション開放リクエスト
	/// </summary>
	public class ReqUnlockHiramekiMissionEventArgs : EventArgs
	{
		/// <summary>
		/// Only the mission id is carried, and it is fixed after construction.
		/// </summary>
		public ReqUnlockHiramekiMissionEventArgs(int missionDbId)
		{
			this._missionDbId = missionDbId;
		}

		public int _missionDbId { get; private set; }
	}

	/// <summary>
	/// 「閃メキ」ミッション開放応答
	/// </summary>
	public class ResUnlockHiramekiMissionEventArgs : EventArgs
	{
		/// <summary>
		/// Carries the point value sent back with the unlock reply.
		/// </summary>
		public ResUnlockHiramekiMissionEventArgs(int curHiramekiPoint)
		{
			this._curHiramekiPoint = curHiramekiPoint;
		}

		public int _curHiramekiPoint { get; private set; }
	}

    //--------------------------------------------------------------------------
    // 拠点変更関連
    //--------------------------------------------------------------------------
	/// <summary>
	/// 拠点変更リクエスト
	/// </summary>
	public class ReqEnterAreaEventArgs: EventArgs
	{
		/// <summary>
		/// The area id is read-only after construction.
		/// </summary>
		public ReqEnterAreaEventArgs(int areaDbId)
		{
			this._areaDbId = areaDbId;
		}

		public int _areaDbId { get; private set; }
	}
	#endregion

	#region ClUpdMsgEvent
	/// <summary>
	/// スロット系共通で使用するデータの更新応答
	/// </summary>
	public class ResCmUiActivateDataEventArgs : EventArgs
	{
		/// <summary>
		/// Public fields, set together by the constructor.
		/// </summary>
		public int _missionLv;
		public SmModeType _smModeType;

		public ResCmUiActivateDataEventArgs(int missionLv, SmModeType smModeType)
		{
			this._missionLv = missionLv;
			this._smModeType = smModeType;
		}
	}
	#endregion
	#region SlotConquerEvent
    /// <summary>
    /// 征服値更新
    /// </summary>
    public class UpdateConquerValueEventArgs : EventArgs
    {
        /// <summary>
        /// Stores the value as given, with no bounds check.
        /// </summary>
        public UpdateConquerValueEventArgs(int curConquerValue)
        {
            this._curConquerValue = curConquerValue;
        }

        /// <summary>
        /// Public and writable by receivers.
        /// </summary>
        public int _curConquerValue;
    }

    /// <summary>
    /// クリック
    /// </summary>
    public class ClickEventArgs : EventArgs
    {
        /// <summary>
        /// Carries no data; raising the event is the whole message.
        /// </summary>
        public ClickEventArgs() { }
    }
    #endregion

	#region SlotMissionEvent
	/// <summary>
	/// スロット系共通で使用するデータの更新リクエスト
	/// </summary>
	public class ReqCmResultDataCvEventArgs : EventArgs
	{
		/// <summary>
		/// _missionId and _smModeType are required; the remaining fields may stay null or at
		/// defaults.
		/// </summary>
		public int _missionId;
		public SmModeType _smModeType;
		public List<int> _slotIdList;
		public Dictionary<SlotMatchLineType, List<int>> _slotIdListDict;
		// A tutorial's forced results (RbCmdMissionBattleInfo)
		public int _forcedConquestValue;
		/// <summary>
		/// Forced tutorial flags, false unless the caller sets them.
		/// </summary>
		public bool _forcedDnaGet;
		public bool _forcedCardReward;
		/// <summary>
		/// Defaults to the empty string when not supplied.
		/// </summary>
		public string _cardRewardArgs;

		/// <summary>
		/// The forced parameters (a tutorial's RbCmdMissionBattleInfo) are stored as given.
		/// </summary>
		public ReqCmResultDataCvEventArgs(int missionId, SmModeType smModeType, List<int> slotIdList = null, Dictionary<SlotMatchLineType, List<int>> slotIdListDict = null, int forcedConquestValue = 0, bool forcedDnaGet = false, bool forcedCardReward = false, string cardRewardArgs = "")
		{
			this._missionId = missionId;
			this._smModeType = smModeType;
			this._forcedConquestValue = forcedConquestValue;
			this._forcedDnaGet = forcedDnaGet;
			this._forcedCardReward = forcedCardReward;
			this._cardRewardArgs = cardRewardArgs;

			// A null list leaves _slotIdList null rather than empty, so receivers must check for
			// null; otherwise the ints are copied into a new list detached from the caller's.
			if (slotIdList != null)
			{
				this._slotIdList = new List<int>();
				this._slotIdList.AddRange(slotIdList);
			}

			if (slotIdListDict != null)
			{
				this._slotIdListDict = new Dictionary<SlotMatchLineType, List<int>>();
				// Keys are rebuilt from positions, not read from the source. For a source with
				// Count 3, the loop copies (SlotMatchLineType)0, 1 and 2. The source must
				// therefore hold exactly those keys: a missing one makes the indexer throw
				// KeyNotFoundException, and any other key is not copied.
				for (int i = 0; i < slotIdListDict.Count; i++)
				{
					SlotMatchLineType key = (SlotMatchLineType)i;

					// Each key gets a fresh list, so later edits to the caller's lists do not show
					// up here.
					this._slotIdListDict[key] = new List<int>();
					this._slotIdListDict[key].AddRange(slotIdListDict[key]);
				}
			}
		}
	}
	/// <summary>
	/// スロット系共通で使用するデータの更新応答
	/// </summary>
	public class ResCmResultDataCvEventArgs : EventArgs
	{
		public SmResultDataCv _smResultDataCv;
		public bool _isLvCleared;
		public bool _isMaximumMode;
		public int _maximumModeComboCount;

		/// <summary>
		/// Maximum mode defaults to off with a combo count of 0.
		/// </summary>
		public ResCmResultDataCvEventArgs(SmResultDataCv smResultDataCv, bool isLvCleared, bool isMaximumMode = false, int maximumModeComboCount = 0)
		{
			this._smResultDataCv = smResultDataCv;
			this._isLvCleared = isLvCleared;
			this._isMaximumMode = isMaximumMode;
			this._maximumModeComboCount = maximumModeComboCount;
		}
	}
	/// <summary>
	/// ミッションデータリクエスト
	/// </summary>
	public class ReqMissionDataCvEventArgs : EventArgs 
	{
		/// <summary>
		/// Only the mission id is needed for the request.
		/// </summary>
		public int _missionId;

		public ReqMissionDataCvEventArgs(int missionId)
		{
			this._missionId = missionId;
		}
	}
	/// <summary>
	/// ミッションデータレスポンス
	/// </summary>
	public class ResMissionDataCvEventArgs : EventArgs 
	{
		/// <summary>
		/// Holds the mission data reference as given.
		/// </summary>
		public MissionDataCv _missionDataCv;

		public ResMissionDataCvEventArgs(MissionDataCv missionDataCv)
		{
			this._missionDataCv = missionDataCv;
		}
	}
	//--------------------------------------------------------------------------
	// スロットマシンミッション開始処理
	//--------------------------------------------------------------------------

	/// <summary>
	/// スロットマシンミッション開始イベントargs
	/// </summary>
	public class ReqEnterMissionEventArgs : EventArgs
	{
		/// <summary>
		/// Both the mission id and the level are required.
		/// </summary>
		public ReqEnterMissionEventArgs(int missionId, int missionLv)
		{
			this._missionId = missionId;
			this._missionLv = missionLv;
		}

		public int _missionId;
		public int _missionLv;
	}

	/// <summary>
	/// スロットマシンミッション開始レスポンス
	/// </summary>
    public class ResEnterMissionEventArgs : EventArgs
    {
        /// <summary>
        /// Only missionId, enterMissionType and energyPortionCount are required; maximum mode
        /// defaults to off with a zero combo count.
        /// </summary>
        public ResEnterMissionEventArgs(int missionId, EnterMissionResultType enterMissionType, int energyPortionCount, bool isMaximumMode = false, int maximumModeComboCount = 0)
        {
            this._missionId = missionId;
            this._enterMissionType = enterMissionType;
            this._energyPortionCount = energyPortionCount; // 体力薬の数
            this._isMaximumMode = isMaximumMode;
            this._maximumModeComboCount = maximumModeComboCount;
        }

        public int _missionId;
        public EnterMissionResultType _enterMissionType;
        public int _energyPortionCount;
        public bool _isMaximumMode;
        public int _maximumModeComboCount;
    }

    //--------------------------------------------------------------------------
    // スロットマシンミッション終了処理
    //--------------------------------------------------------------------------

    /// <summary>
    /// スロットマシンミッション終了イベントargs
    /// </summary>
    public class ReqExitMissionEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are fixed after construction through private setters.
        /// </summary>
        public ReqExitMissionEventArgs(bool isCleared, MissionAcquiredItemCvData missionAcquiredItemCvData)
        {
            this._isCleared = isCleared;
            this._missionAcquiredItemCvData = missionAcquiredItemCvData;
        }

        public bool _isCleared { get; private set; }
        /// <summary>
        /// The acquired item data reference is passed along as given.
        /// </summary>
        public MissionAcquiredItemCvData _missionAcquiredItemCvData { get; private set; }
    }

    /// <summary>
    /// スロットマシンミッション終了レスポンス
    /// </summary>
    public class ResExitMissionEventArgs : EventArgs
    {
        /// <summary>
        /// The exit reply carries only the mission id.
        /// </summary>
        public ResExitMissionEventArgs(int missionId)
        {
            this._missionId = missionId;
        }
        public int _missionId;
    }

    //--------------------------------------------------------------------------
    // スロットマシンミッションステージ進行処理
    //--------------------------------------------------------------------------
    /// <summary>
    /// スロットマシンミッションステージ進行処理
    /// </summary>
    public class ResProgressNextModeEventArgs : EventArgs
    {
        /// <summary>
        /// Carries the level value stored with the stage advance.
        /// </summary>
        public ResProgressNextModeEventArgs(int missionLv)
        {
            this._missionLv = missionLv;
        }
        public int _missionLv;
    }

    /// <summary>
    /// ミッション獲得物品情報計算処理
    /// </summary>
    public class ResCaledMissionAcquiredItemEventArgs : EventArgs
    {
        /// <summary>
        /// Stores the computed item data reference without copying.
        /// </summary>
        public ResCaledMissionAcquiredItemEventArgs(MissionAcquiredItemCvData missionAcquiredItemCvData)
        {
            this._missionAcquiredItemCvData = missionAcquiredItemCvData;
        }

        public MissionAcquiredItemCvData _missionAcquiredItemCvData;
    }
    /// <summary>
    /// 信号機演出
    /// </summary>
    public class SetActiveSignEventArgs : EventArgs
    {
        /// <summary>
        /// A single on or off flag for the sign effect.
        /// </summary>
        public SetActiveSignEventArgs(bool isActive)
        {
            this._isActive = isActive;
        }

        public bool _isActive;
    }
    /// <summary>
    /// スロット系共通で使用する進行モードの更新
    /// </summary>
    public class UpdateSmModeEventArgs : EventArgs 
    {
        /// <summary>
        /// Both values are required and stored as given.
        /// </summary>
        public UpdateSmModeEventArgs(SmModeType smModeType, int maximumModeLv)
        {
            this._smModeType = smModeType;
            this._maximumModeLv = maximumModeLv;
        }

        public SmModeType _smModeType;
        public int _maximumModeLv;
    }

    /// <summary>
    /// 征服値MAX状態リクエスト
    /// </summary>
    public class ReqChangeMaximumModeEventArgs : EventArgs
    {
        /// <summary>
        /// Carries the requested maximum-mode state.
        /// </summary>
        public ReqChangeMaximumModeEventArgs(bool isMaximumMode)
        {
            this._isMaximumMode = isMaximumMode;
        }

        public bool _isMaximumMode;
    }
    //--------------------------------------------------------------------------
    // スピン押下時の征服値更新
    //--------------------------------------------------------------------------

    /// <summary>
    /// スピン開始レスポンス
    /// </summary>
    public class ResCmStartSpinEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are required.
        /// </summary>
        public ResCmStartSpinEventArgs(bool needUpdate, long coinAfterSpin)
        {
			this._needUpdate = needUpdate; // 征服値の更新・ステージ進行。
            this._coinAfterSpin = coinAfterSpin;
        }
		public bool _needUpdate; // 征服値の更新・ステージ進行。
        public long _coinAfterSpin;
    }
    #endregion

	#region QuestEvent
	//--------------------------------------------------------------------------
	// 即死回避:アイテム
	//--------------------------------------------------------------------------

	/// <summary>
	/// 即死回避:アイテム 体力薬をしようするか否かの選択肢がYesとなった場合のargs
	/// </summary>
	public class ActivateMissionEventArgs : EventArgs
	{
		/// <summary>
		/// The id is read-only after construction.
		/// </summary>
		public ActivateMissionEventArgs(int dnaCodeDbId)
		{
			this._dnaCodeDbId = dnaCodeDbId;
		}

		public int _dnaCodeDbId { get; private set; }
	}

	/// <summary>
	/// 即死回避:アイテム 体力薬をしようするか否かの選択肢がYesとなった場合のレスポンス
	/// </summary>
	public class ResResurrectFromItemEventArgs : EventArgs
	{
		/// <summary>
		/// Carries only the error code for the item-based revive.
		/// </summary>
		public ResResurrectFromItemEventArgs(ClientErrorCode clientErrorCode)
		{
			_clientErrorCode = clientErrorCode;
		}

		public ClientErrorCode _clientErrorCode { get; private set; }
	}

	/// <summary>
	/// 即死回避:アイテム 体力薬をしようするか否かの選択肢がNoとなった場合や、体力薬が0つの場合に発行するイベント
	/// </summary>
	public class ResResurrectFromEnergyEventArgs : EventArgs
	{
		/// <summary>
		/// energyPotionCount defaults to 0 when the caller passes only the energy flag.
		/// </summary>
		public ResResurrectFromEnergyEventArgs(bool notEnoughEnergy, int energyPotionCount = 0)
		{
			_notEnoughEnergy = notEnoughEnergy;
			_energyPotionCount = energyPotionCount;
		}

		/// <summary>
		/// 体力が足りていないか
		/// </summary>
		public bool _notEnoughEnergy;
		/// <summary>
		/// 体力薬の所持数
		/// </summary>
		public int _energyPotionCount;
	}
	#endregion

	#region 友だちイベント

	/// <summary>
	/// 助っ人として友だちを使えるかどうか問い合わせる用
	/// </summary>
	public class ReqFriendToEncounterEventArgs : EventArgs
	{
		/// <summary>
		/// The list is copied into a new one. AddRange throws ArgumentNullException for a null
		/// list, so callers must pass a list, even an empty one.
		/// </summary>
		public ReqFriendToEncounterEventArgs(List<long> friendPlayerIdList)
		{
			_friendPlayerIdList = new List<long>();
			_friendPlayerIdList.AddRange(friendPlayerIdList);
		}

		/// <summary>
		/// Receivers cannot replace the list, but they can still add to or remove from it.
		/// </summary>
		public List<long> _friendPlayerIdList { get; private set; }
	}

	/// <summary>
	/// 助っ人として使えるかどうか問い合わせる応答
	/// </summary>
	public class ResFriendToEncounterEventArgs : EventArgs
	{
		/// <summary>
		/// Same copy as the request: a null argument throws, and an empty list yields an empty
		/// copy.
		/// </summary>
		public ResFriendToEncounterEventArgs(List<long> friendToEncounterPlayerIdList)
		{
			_friendToEncounterPlayerIdList = new List<long>();
			_friendToEncounterPlayerIdList.AddRange(friendToEncounterPlayerIdList);
		}

		public List<long> _friendToEncounterPlayerIdList { get; private set; }
	}

    /// <summary>
    /// 相手に対してフレンドを申請する用のリクエストargs
    /// </summary>
	public class ReqRequestFriendToOtherPlayerEventArgs : EventArgs
	{
		/// <summary>
		/// The target player id is stored as given.
		/// </summary>
		public ReqRequestFriendToOtherPlayerEventArgs(long playerId)
		{
			_playerId = playerId;
		}

		public long _playerId { get; private set; }
	}

    /// <summary>
    /// フレンドを申請した結果の応答用args
    /// </summary>
	public class ResRequestFriendToOtherPlayerEventArgs : EventArgs
	{
		/// <summary>
		/// The result is an integer error value, read-only after construction.
		/// </summary>
		public ResRequestFriendToOtherPlayerEventArgs(int error)
		{
			_error = error;
		}

		public int _error { get; private set; }
	}
	#endregion

	#region スロットマシンミッション 補助イベント
	/// <summary>
	/// 天井が発動するかどうかの問い合わせ
	/// </summary>
	public class ReqCanActivateCeilingEventArgs : EventArgs
	{
		/// <summary>
		/// The machine type is held in a public field.
		/// </summary>
		public ReqCanActivateCeilingEventArgs(SlotMachType smType)
		{
			this._smType = smType;
		}

		public SlotMachType _smType;
	}

	/// <summary>
	/// 天井が発動するかどうかの問い合わせ応答
	/// </summary>
	public class ResCanActivateCeilingEventArgs : EventArgs
	{
		/// <summary>
		/// Either argument may be null, which leaves the matching field null; otherwise the entries
		/// are copied, so later edits by the sender do not reach this object.
		/// </summary>
		public ResCanActivateCeilingEventArgs(Dictionary<CmCeilingType, bool> cmCeilingActivateDict, List<int> ceilingCountList)
		{
			if (cmCeilingActivateDict != null)
			{
				this._cmCeilingActivateDict = new Dictionary<CmCeilingType, bool>();
				// Copies each key and value pair; bool values carry no shared state.
				foreach (KeyValuePair<CmCeilingType, bool> kvp in cmCeilingActivateDict)
				{
					this._cmCeilingActivateDict[kvp.Key] = kvp.Value;
				}
			}

			if (ceilingCountList != null)
			{
				// Copies the counts into a new list.
				this._ceilingCountList = new List<int>();
				this._ceilingCountList.AddRange(ceilingCountList);
			}
		}

		public Dictionary<CmCeilingType, bool> _cmCeilingActivateDict;
		public List<int> _ceilingCountList; // 天井カウントのリスト
	}

	/// <summary>
	/// スロットマシンミッションの延長アイテム取得状況応答
	/// </summary>
	public class ResActivityMissionNormalItemsEventArgs : EventArgs
	{
		public ResActivityMissionNormalItemsEventArgs(List<int> activityNormalItems)
		{
			// Unlike the other collection args, the list reference is stored as is, so sender and
			// receiver share one list, and null stays null.
			this._activityNormalItems = activityNormalItems;
		}

		public List<int> _activityNormalItems;
	}


	/// <summary>
	/// タクティクスミッション 冒険詳細情報リクエスト(スロット用)
	/// </summary>
	public class ReqTmResultDataCvEventArgs : EventArgs
	{
		/// <summary>
		/// Uses the same position-based copy as ReqCmResultDataCvEventArgs: keys must be the enum
		/// values 0 to Count minus 1, and a null argument leaves the field null.
		/// </summary>
		public ReqTmResultDataCvEventArgs(Dictionary<SlotMatchLineType, List<int>> slotIdListDict)
		{
			if (slotIdListDict != null)
			{
				this._slotIdListDict = new Dictionary<SlotMatchLineType, List<int>>();
				for (int i = 0; i < slotIdListDict.Count; i++)
				{
					SlotMatchLineType key = (SlotMatchLineType)i;

					// A fresh list per key keeps the copy independent of the caller's lists.
					this._slotIdListDict[key] = new List<int>();
					this._slotIdListDict[key].AddRange(slotIdListDict[key]);
				}
			}
		}

		public Dictionary<SlotMatchLineType, List<int>> _slotIdListDict;
	}

	/// <summary>
	/// タクティクスミッション 冒険詳細情報応答(スロット用)
	/// </summary>
	public class ResTmResultDataCvEventArgs : EventArgs
	{
		/// <summary>
		/// Holds the result data reference as given.
		/// </summary>
		public ResTmResultDataCvEventArgs(TacticsMachResultCvData tacticsMachResultCvData)
		{
			this._tacticsMachResultCvData = tacticsMachResultCvData;
		}

		public TacticsMachResultCvData _tacticsMachResultCvData { get; private set; }
	}
	#endregion
	#region AllOutAttackEvent
    /// <summary>
    /// スロットマシンミッションの必殺技リクエストのレスポンス
    /// </summary>
    public partial class ResAllOutAttackEventArgs : EventArgs
    {
        /// <summary>
        /// Only the error code is required. A null action list leaves _actionCvDataList null, and
        /// the gauge value defaults to 0.
        /// </summary>
        public ResAllOutAttackEventArgs(ClientErrorCode clientErrorCode, List<ActionCvData> actionCvDataList = null, float curAllOutAttackValue = 0f)
        {
            this._clientErrorCode = clientErrorCode; // レスポンスステータス
            if (actionCvDataList != null)
            {
                // The list constructor copies the element references into a new list, so the
                // caller's list can be changed afterwards without affecting this one.
                this._actionCvDataList = new List<ActionCvData>(actionCvDataList); // ターン情報（敵行動、味方行動順のターン）
            }
            this._curAllOutAttackValue = curAllOutAttackValue; // 更新を加えた必殺ゲージ値
        }

        /// <summary>
        /// Both members are read-only to receivers through private setters.
        /// </summary>
        public ClientErrorCode _clientErrorCode { get; private set; }
        public List<ActionCvData> _actionCvDataList { get; private set; }
    }
	#endregion
	#endregion
}
