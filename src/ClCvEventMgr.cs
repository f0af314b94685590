/*
 * Routes requests and replies between features through static delegate fields, so a caller and the
 * code that serves it share only these slots. Most features have a request slot, which the serving
 * side assigns, and often a reply slot. A SendReq method first stores the caller's reply handler
 * and then fires the request slot. The serving side later answers through the matching SendRes
 * method, which fires whatever reply handler is stored at that moment. Almost every send goes
 * through CallEventHandler, which runs the bundle loader's sleep-time check first by default and
 * skips slots that are null.
 */
using UnityEngine;

/// <summary>
/// Every slot in this class has this shape. A handler receives only the EventArgs and returns
/// nothing, so a result has to travel back inside the EventArgs of a reply call. Delegates are
/// multicast, but each assignment in this class replaces the whole invocation list rather than
/// adding to it.
/// </summary>
public delegate void EventHandlerWithArgs(System.EventArgs e);

public partial class ClCvEventMgr
{
// *************************************************************************
// ************************************
//
// Send方向イベント
// 
// *************************************
// *************************************************************************


	// ************************************
	// 共通処理
	// ************************************

	public static void CheckSleepTimeLimitSec()
	{
		// Each dispatch through CallEventHandler with the check enabled runs this first, so nearly
		// every Send call reaches it. It goes through BundleCachingLoader.Instance, so that
		// singleton has to be reachable before any such Send is made.
		BundleCachingLoader.Instance.CheckSleepTimeLimitSec();
	}

	/// <summary>
	/// Stores a reply handler into a static slot. The parameter is ref because delegates are
	/// immutable values: assigning to a plain parameter would change only the local copy and leave
	/// the static field unchanged.
	/// </summary>
	public static void SetEventHandler(ref EventHandlerWithArgs target, EventHandlerWithArgs source)
	{
		// A null source leaves the previous handler in place. Example: caller A registers hA, then
		// caller B sends the same request with null; the slot still holds hA, so the reply to B's
		// request is delivered to hA.
		if(source != null)
		{
			target = source;
		}
	}

	/// <summary>
	/// Common dispatcher behind nearly every Send method. includeTimeCheck defaults to true; only
	/// SendTimeIntervalEvent and SendUpdateRemainingTimeForRecoverEnergyEvent pass false.
	/// </summary>
	public static void CallEventHandler(EventHandlerWithArgs eventHandler, System.EventArgs eventArgs, bool includeTimeCheck = true)
	{
		// The check runs before the null test, so it still happens when no handler is registered
		// for the event being sent.
		if(includeTimeCheck)
		{
			CheckSleepTimeLimitSec();
		}
		// An unset slot makes the send a silent no-op: the call returns with no error and no
		// reply. An exception thrown inside the handler is not caught here and propagates to
		// whoever called the Send method.
		if(eventHandler != null)
		{
			eventHandler(eventArgs);
		}
	}


	// ************************************
	// TopMenu関連
	// ************************************
	

	// TopMenuのデータ取得イベントの呼出
	// TopMenuのデータ返答を受ける処理をsetする
	// INPUT	: EventHandlerWithArgs
	public static EventHandlerWithArgs HandleResTopMenuDataCvEvent	= null;
	
	
	/// <summary>
	/// Request slot, assigned by the code that produces the top-menu data; its reply slot is
	/// declared just above it.
	/// </summary>
	public static EventHandlerWithArgs HandleReqTopMenuDataCvEvent	= null;

	/// <summary>
	/// Does the same as SetEventHandler, written inline: a null eventHandler keeps the earlier
	/// reply handler. The handler is stored before the request fires. If the request side answers
	/// before it returns, that reply already reaches the new handler; storing it afterwards would
	/// send such a reply to the old handler.
	/// </summary>
	public static void SendReqTopMenuDataCvEvent(EventHandlerWithArgs eventHandler, System.EventArgs eventArgs = null)
	{
		if(eventHandler != null)
		{
			HandleResTopMenuDataCvEvent = eventHandler;
		}
		CallEventHandler(HandleReqTopMenuDataCvEvent, eventArgs);
	}

	/// <summary>
	/// Fires the stored reply handler; with nothing stored, only the time check runs. The handler
	/// is not cleared afterwards, so a second reply reaches it again.
	/// </summary>
	public static void SendResTopMenuDataCvEvent(System.EventArgs eventArgs = null)
	{
		CallEventHandler(HandleResTopMenuDataCvEvent, eventArgs);
	}


	/// <summary>
	/// These three are C# events, not plain delegate fields. Outside code can only add or remove
	/// handlers with += and -=, and only code inside ClCvEventMgr can raise them, so several
	/// listeners can subscribe without overwriting each other.
	/// </summary>
	public static event System.EventHandler	HandleUserRewardDataEvent = null;
	public static event System.EventHandler	HandleUpdateConquerValueEvent = null;
	public static event System.EventHandler	HandlePlaySlotMachineEvent = null;

	/// <summary>
	/// Raises the event directly instead of going through CallEventHandler, so no time check runs.
	/// Unlike the EventHandlerWithArgs slots, the sender reaches every subscriber along with the
	/// args.
	/// </summary>
	public static void SendUserRewardDataEvent(object eventSender = null, System.EventArgs eventArgs = null)
	{
		if(HandleUserRewardDataEvent != null)
		{
			HandleUserRewardDataEvent(eventSender, eventArgs);
		}
	}



	
	/// <summary>
	/// One-way notification with no reply slot. Listeners assign this public field directly, and a
	/// second assignment replaces the first listener.
	/// </summary>
	public static EventHandlerWithArgs HandleUpdateTopMenuDataCvEvent = null;

	public static void SendUpdateTopMenuDataCvEvent(System.EventArgs eventArgs = null)
	{
		CallEventHandler(HandleUpdateTopMenuDataCvEvent, eventArgs);
	}
	
	
	
	
	/// <summary>
	/// Holds a single listener: if two screens both assign this field, only the later one receives
	/// messages.
	/// </summary>
	public static EventHandlerWithArgs HandleNotifyMsgEvent			= null;

	public static void SendNotifyMsgEvent(System.EventArgs eventArgs = null)
	{
		CallEventHandler(HandleNotifyMsgEvent, eventArgs);
	}

	/// <summary>
	/// Follows the same one-way pattern as HandleNotifyMsgEvent: the time check runs, then whatever
	/// is assigned is called.
	/// </summary>
	public static EventHandlerWithArgs HandleNotifyOpenNewAreaEvent	= null;

	public static void SendNotifyOpenNewAreaEvent(System.EventArgs eventArgs = null)
	{
		CallEventHandler(HandleNotifyOpenNewAreaEvent, eventArgs);
	}
	
	
	// ************************************
	//
	// 施設情報取得
	//
	// ************************************

	// Agit表示更新の呼出しイベント
    // Note:Request
	public static EventHandlerWithArgs HandleReqAgitDataCvEvent			= null;
	
	// Agit表示データの返答を受ける処理をsetする
	// INPUT	: EventHandlerWithArgs
	public static EventHandlerWithArgs _handleResAgitDataCvEvent			= null;

	/// <summary>
	/// Stores the caller's agit reply handler (null keeps the previous one), then fires the request
	/// slot with eventArgs, which is null when omitted.
	/// </summary>
	public static void SendReqAgitDataCvEvent(EventHandlerWithArgs eventHandler, System.EventArgs eventArgs = null)
	{
		if(eventHandler != null)
		{
			_handleResAgitDataCvEvent = eventHandler;
		}
		CallEventHandler(HandleReqAgitDataCvEvent, eventArgs);
	}

	/// <summary>
	/// Fires the public field _handleResAgitDataCvEvent with eventArgs. Any handler assigned to
	/// that field directly, not only one stored by the request method, receives the reply.
	/// </summary>
	public static void SendResAgitDataCvEvent(object eventSender = null, System.EventArgs eventArgs = null)
	{
		CallEventHandler(_handleResAgitDataCvEvent, eventArgs);
	}
	
	
	// ************************************
	//
	// Login
	//
	// ************************************

	// LoginPopUpの表示イベントの呼出
	// LoginPopUpの起動時の処理をsetする
	// INPUT	: EventHandlerWithArgs
	public static EventHandlerWithArgs HandleReqLoginPopUpCvEvent = null;

	// LoginPopUpの起動時の処理をsetする
	// INPUT	: EventHandlerWithArgs
	public static EventHandlerWithArgs _handleResLoginPopUpCvEvent = null;

	/// <summary>
	/// Login popup uses the agit pattern: the public reply field is written only when the given
	/// handler is non-null, then the request slot fires.
	/// </summary>
	public static void SendReqLoginPopUpCvEvent(EventHandlerWithArgs eventHandler, System.EventArgs eventArgs = null)
	{
		if(eventHandler != null)
		{
			_handleResLoginPopUpCvEvent = eventHandler;
		}
		CallEventHandler(HandleReqLoginPopUpCvEvent, eventArgs);
	}

	public static void SendResLoginPopUpCvEvent(object eventSender = null, System.EventArgs eventArgs = null)
	{
		CallEventHandler(_handleResLoginPopUpCvEvent, eventArgs);
	}

    
	// ************************************
	//
	// TimeInterval
	//
	// ************************************

	// TimeIntervalの処理をsetする
	// INPUT	: EventHandlerWithArgs
	public static EventHandlerWithArgs HandleTimeIntervalEvent		= null;

	/// <summary>
	/// Passes false, so the interval tick skips CheckSleepTimeLimitSec. It is one of only two sends
	/// that do this.
	/// </summary>
	public static void SendTimeIntervalEvent(System.EventArgs eventArgs = null)
	{
		CallEventHandler(HandleTimeIntervalEvent, eventArgs, false);
	}
	
	
	
	
	
	
	// ************************************
	//
	// ConnectionPopUpMgr.cs関連
	//
	// ************************************
	
	// ActivateConnectionPopUpUi状態か確認する
    private static bool _isActivatedConnectingPopUpUi = false;
	/// <summary>
	/// Reports only what the two sends below recorded. The flag changes only when a handler was
	/// assigned at the time of the call.
	/// </summary>
	public static bool IsActivatedConnectingPopUpUi()
	{
		return _isActivatedConnectingPopUpUi;
	}
	
	
	// ConnectingPopUpUi表示します
	public static EventHandlerWithArgs HandleActivateConnectingPopUpUiEvent	= null;
	
	/// <summary>
	/// Calls the handler directly instead of through CallEventHandler, so no time check runs. With
	/// no handler assigned, nothing happens and the flag keeps its old value.
	/// </summary>
	public static void SendActivateConnectingPopUpUiEvent(System.EventArgs eventArgs = null)
	{
		if(HandleActivateConnectingPopUpUiEvent != null)
		{
            // The flag is set before the handler runs, so code called from inside the handler
            // already sees the popup as active. If the handler throws, the flag stays true.
            _isActivatedConnectingPopUpUi = true;
			HandleActivateConnectingPopUpUiEvent(eventArgs);
		}
	}
	
	public static EventHandlerWithArgs HandleDeactivateConnectingPopUpUiEvent	= null;
	
	/// <summary>
	/// Mirrors the activate send and also skips the time check. With no handler assigned, the flag
	/// is left unchanged.
	/// </summary>
	public static void SendDeactivateConnectingPopUpUiEvent(System.EventArgs eventArgs = null)
	{
		if(HandleDeactivateConnectingPopUpUiEvent != null)
		{
			HandleDeactivateConnectingPopUpUiEvent(eventArgs);
            // The flag is cleared only after the handler returns, so during the handler the popup
            // still counts as active. If the handler throws, the flag stays true.
            _isActivatedConnectingPopUpUi = false;
		}
	}

    //------------------------
	public static EventHandlerWithArgs HandleActivateMsgPopUpUiEvent = null;

	/// <summary>
	/// Message popup send: calls the handler directly, with no time check and no state flag, unlike
	/// the connecting popup above.
	/// </summary>
	public static void SendActivateMsgPopUpUiEvent(System.EventArgs eventArgs = null)
	{
		if(HandleActivateMsgPopUpUiEvent != null)
		{
			HandleActivateMsgPopUpUiEvent(eventArgs);
		}
	}
    //------------------------
//-------------------------
	public static EventHandlerWithArgs HandleReqCanViewWebNoticeEvent	= null;
	/// <summary>
	/// Reply slot for the web-notice check. It is public, so it can also be assigned without going
	/// through the request method.
	/// </summary>
	public static EventHandlerWithArgs HandleResCanViewWebNoticeEvent	= null;
	
	/// <summary>
	/// Unlike SetEventHandler, this assigns the handler even when it is null. Passing null
	/// therefore clears any earlier reply handler, and the next reply goes nowhere.
	/// </summary>
	public static void SendReqCanViewWebNoticeEvent(EventHandlerWithArgs eventHandler)
	{
		HandleResCanViewWebNoticeEvent = eventHandler;
		// The request always carries null EventArgs, so the request-side handler receives no data
		// through its argument.
		CallEventHandler(HandleReqCanViewWebNoticeEvent, null);
	}

	public static void SendResCanViewWebNoticeEvent(System.EventArgs eventArgs)
	{
		CallEventHandler(HandleResCanViewWebNoticeEvent, eventArgs);
	}
    //---------------------------

    // プレイヤー名取得
    public static EventHandlerWithArgs HandleReqPlayerNameEvent = null;
    public static EventHandlerWithArgs HandleResPlayerNameEvent = null;

	/// <summary>
	/// Takes eventArgs first and the handler second, the reverse of the top-menu and agit sends.
	/// Trace: a caller passes args and hA; HandleResPlayerNameEvent becomes hA (unless hA is null);
	/// HandleReqPlayerNameEvent(args) runs; when the serving side later calls
	/// SendResPlayerNameEvent(result), hA(result) runs.
	/// </summary>
	public static void SendReqPlayerNameEvent(System.EventArgs eventArgs, EventHandlerWithArgs eventHandler)
	{
		SetEventHandler(ref HandleResPlayerNameEvent, eventHandler);
		CallEventHandler(HandleReqPlayerNameEvent, eventArgs);
	}

	public static void SendResPlayerNameEvent(System.EventArgs eventArgs)
	{
		CallEventHandler(HandleResPlayerNameEvent, eventArgs);
	}


    // エナジー回復までのエナジー再生時間更新
    public static EventHandlerWithArgs HandleUpdateRemainingTimeForRecoverEnergyEvent = null;

	/// <summary>
	/// The second of the two sends that pass false and skip the time check.
	/// </summary>
	public static void SendUpdateRemainingTimeForRecoverEnergyEvent(System.EventArgs eventArgs)
	{
		CallEventHandler(HandleUpdateRemainingTimeForRecoverEnergyEvent, eventArgs, false);
	}


    // オートコントロール状態変更
    public static EventHandlerWithArgs HandleReqActivateAutoControlEvent = null;
    /// <summary>
    /// SendReqActivateAutoControlEvent stores nothing into this slot, so a listener has to assign
    /// it directly before the reply is sent.
    /// </summary>
    public static EventHandlerWithArgs HandleResActivateAutoControlEvent = null;

	/// <summary>
	/// Only fires the request side after the time check; the reply slot is left as it is.
	/// </summary>
	public static void SendReqActivateAutoControlEvent(System.EventArgs eventArgs)
	{
		CallEventHandler(HandleReqActivateAutoControlEvent, eventArgs);
	}

	public static void SendResActivateAutoControlEvent(System.EventArgs eventArgs)
	{
		CallEventHandler(HandleResActivateAutoControlEvent, eventArgs);
	}


	// ************************************
	// エラーデータ取得イベント
	// ************************************
    public static EventHandlerWithArgs HandleNetworkErrorEvent		= null;

	/// <summary>
	/// Delivers the error to a single handler. Assigning HandleNetworkErrorEvent replaces any
	/// earlier one, and with none assigned the error is dropped after the time check.
	/// </summary>
	public static void SendNetworkErrorEvent(System.EventArgs eventArgs)
	{
		CallEventHandler(HandleNetworkErrorEvent, eventArgs);
	}
	
	
	// ************************************
	//
	// 施設状態管理
	//
	// ************************************
	// (cf)clInfoQueue.csから下のフォース起動
	public static EventHandlerWithArgs	HandleUpdateAgitStatusEvent	= null;

	/// <summary>
	/// Notification with no reply: the time check runs, then the assigned agit-status handler, if
	/// there is one.
	/// </summary>
	public static void SendUpdateAgitStatusEvent(System.EventArgs eventArgs)
	{
		CallEventHandler(HandleUpdateAgitStatusEvent, eventArgs);
	}

	// The player's status has come anew (leader, figures): the parts that show it draw it again
	public static EventHandlerWithArgs	HandleUpdatePlayerStatusEvent	= null;

	/// <summary>
	/// eventArgs defaults to null, so the assigned handler has to accept a null argument.
	/// </summary>
	public static void SendUpdatePlayerStatusEvent(System.EventArgs eventArgs = null)
	{
		CallEventHandler(HandleUpdatePlayerStatusEvent, eventArgs);
	}
	

    // ************************************
	// ファイル更新確認
	// ************************************
	//-------------------------
	public static EventHandlerWithArgs	HandleCheckVersionEvent = null;
	/// <summary>
	/// Version-check trigger with no reply slot; eventArgs is null when omitted.
	/// </summary>
	public static void SendCheckVersionEvent(System.EventArgs eventArgs = null)
	{
		CallEventHandler(HandleCheckVersionEvent, eventArgs);
	}
	//------------------------	
	public static EventHandlerWithArgs	HandleUpdateBundleDownloadGaugeEvent = null;
	/// <summary>
	/// Calling these bundle slots directly instead of through CallEventHandler skips the time
	/// check, and the calling code has to test for null itself.
	/// </summary>
	public static EventHandlerWithArgs	HandleWarningBundleDownloadEvent = null;
	
	public static EventHandlerWithArgs	HandleUpdateBundleDebugMsgEvent = null;
	
	/// <summary>
	/// Request and reply pair for a failed version check. Both are public fields that listeners
	/// assign directly.
	/// </summary>
	public static EventHandlerWithArgs	HandleReqVersionFailEvent		= null;
	public static EventHandlerWithArgs	HandleResVersionFailEvent		= null;
	
	/// <summary>
	/// This request slot has no Req prefix; SendReqChangGameServerEvent fires it right after
	/// registering the reply.
	/// </summary>
	public static EventHandlerWithArgs	HandleChangGameServerEvent		= null;
	public static EventHandlerWithArgs	HandleResChangGameServerEvent	= null;
	/// <summary>
	/// Registers the reply with SetEventHandler (null keeps the old handler), then fires
	/// HandleChangGameServerEvent with eventArgs.
	/// </summary>
	public static void SendReqChangGameServerEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		SetEventHandler( ref HandleResChangGameServerEvent, eventHandler );
		CallEventHandler( HandleChangGameServerEvent, eventArgs );
	}
	public static void SendResChangGameServerEvent( System.EventArgs eventArgs = null )
	{
		CallEventHandler( HandleResChangGameServerEvent, eventArgs );
	}
	
	/// <summary>
	/// A single slot with no reply slot beside it.
	/// </summary>
	public static EventHandlerWithArgs	HandleOldUserGameServerEvent	= null;
	
	
	// ************************************
	//
	// 接続系
	//
	// ************************************
	// ************************************
	// アイテム使用取得イベント
	// ************************************
	// インタフェースItem,inItemIdx
	public static EventHandlerWithArgs HandleReqUseItemEvent		= null;
	// 返答受けるイベント
	// NOTE:DiffPct2 → Pct2
	public static EventHandlerWithArgs HandleResUseItemEvent		= null;

	/// <summary>
	/// Item use: the reply handler is stored first and the request fired second, so a reply sent
	/// before the request returns already reaches the new handler.
	/// </summary>
	public static void SendReqUseItemEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		SetEventHandler( ref HandleResUseItemEvent, eventHandler );
		CallEventHandler( HandleReqUseItemEvent, eventArgs );
	}

	public static void SendResUseItemEvent( System.EventArgs eventArgs )
	{
		CallEventHandler( HandleResUseItemEvent, eventArgs );
	}
	
	
	// ************************************
	// 接続コントロール
	// ************************************
	public static EventHandlerWithArgs	HandleReqLogInEvent			= null;
	public static EventHandlerWithArgs	HandleResLogInEvent			= null;
	/// <summary>
	/// Log-in request and reply use the same two steps; the reply send also accepts omitted
	/// EventArgs.
	/// </summary>
	public static void SendReqLogInEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		SetEventHandler( ref HandleResLogInEvent, eventHandler );
		CallEventHandler( HandleReqLogInEvent, eventArgs );
	}
	public static void SendResLogInEvent( System.EventArgs eventArgs = null )
	{
		CallEventHandler( HandleResLogInEvent, eventArgs );
	}
	public static EventHandlerWithArgs	HandleReqCreateAccountEvent	= null;
	public static EventHandlerWithArgs	HandleResCreateAccountEvent	= null;
	/// <summary>
	/// Account creation keeps its own reply slot, so a log-in reply never reaches the
	/// account-creation handler.
	/// </summary>
	public static void SendReqCreateAccountEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		SetEventHandler( ref HandleResCreateAccountEvent, eventHandler );
		CallEventHandler( HandleReqCreateAccountEvent, eventArgs );
	}
	public static void SendResCreateAccountEvent( System.EventArgs eventArgs = null )
	{
		CallEventHandler( HandleResCreateAccountEvent, eventArgs );
	}
	public static EventHandlerWithArgs	HandleReqSelectCharEvent	= null;
	public static EventHandlerWithArgs	HandleResSelectCharEvent	= null;
	/// <summary>
	/// Character selection uses the same store-then-fire pair, with the reply slot public.
	/// </summary>
	public static void SendReqSelectCharEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		SetEventHandler( ref HandleResSelectCharEvent, eventHandler );
		CallEventHandler( HandleReqSelectCharEvent, eventArgs );
	}
	public static void SendResSelectCharEvent( System.EventArgs eventArgs = null )
	{
		CallEventHandler( HandleResSelectCharEvent, eventArgs );
	}
	
	
	
	
	
	// ************************************
	//
	// ClUiAreaMap関連	UCDC5	サーティワン改
	//
	// ************************************
	// (cf)clInfoQueue.csから下のフォース起動
	public static EventHandlerWithArgs HandleReqUpdateAreaDataEvent		= null;
	public static EventHandlerWithArgs HandleResUpdateAreaDataEvent		= null;

	/// <summary>
	/// Qualifying the calls with ClCvEventMgr. changes nothing inside the class; they resolve to
	/// the same static fields as the unqualified calls above.
	/// </summary>
	public static void SendReqUpdateAreaDataEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResUpdateAreaDataEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqUpdateAreaDataEvent, eventArgs );
	}

	public static void SendResUpdateAreaDataEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResUpdateAreaDataEvent, eventArgs );
	}
	
	
	
	
	
	
	// ************************************
	//
	// ステージ選択画面処理　関連	UCDC6	サーティワン改
	//
	// ************************************
	// ************************************
	// ステージ選択データ更新
	// 画面遷移時や各種データ変化時に
	// 最新のデータを取得し、更新する
	// ************************************
	// (cf)clQueueMgr.csから下のフォース起動
	public static EventHandlerWithArgs HandleReqStageSelectDataEvent	= null;
	/// <summary>
	/// A bare request and reply pair. Code that invokes HandleReqStageSelectDataEvent directly
	/// bypasses CallEventHandler, so the null test and the time check fall to that code.
	/// </summary>
	public static EventHandlerWithArgs HandleResStageSelectDataEvent	= null;
	// ************************************
	// 隠れミッション解放処理
	// ************************************
	// (cf)clQueueMgr.csから下のフォース起動
	public static EventHandlerWithArgs HandleReqUnlockHiramekiMissionEvent	= null;
	/// <summary>
	/// The reply field is public, so a plain assignment replaces whatever handler was there before.
	/// </summary>
	public static EventHandlerWithArgs HandleResUnlockHiramekiMissionEvent	= null;
	// ************************************
	// エリア切り替えイベント
	// ************************************
	// (cf)clQueueMgr.csから下のフォース起動
	public static EventHandlerWithArgs HandleReqEnterAreaEvent			= null;
	/// <summary>
	/// Area switching uses the same bare pair; listeners assign both fields directly.
	/// </summary>
	public static EventHandlerWithArgs HandleResEnterAreaEvent			= null;
	
	
	
	
	
	
	// ************************************
	//
	// ゲーム共通整備UCD16
	//
	// ************************************
	
	
	
	// ************************************
	// Ui切り替えイベント
	// ************************************
	public static EventHandlerWithArgs HandleReqCmUiActivateDataEvent	= null;
	public static EventHandlerWithArgs HandleResCmUiActivateDataEvent	= null;

	/// <summary>
	/// Takes only the reply handler, and the request always fires with null EventArgs, so no data
	/// travels with the request.
	/// </summary>
	public static void SendReqCmUiActivateDataEvent( EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResCmUiActivateDataEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqCmUiActivateDataEvent, null );
	}

	public static void SendResCmUiActivateDataEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResCmUiActivateDataEvent, eventArgs );
	}
	
	
	// *****************************
	//
	// ミッションクリア
	//
	// *****************************
	public static EventHandlerWithArgs HandleMissionClearEvent = null;
	
	
	
	// ミッション状態更新イベント
	public static EventHandlerWithArgs HandleUpdateMissionDataEvent = null;


	// ************************************
	// 演出データ取得イベント
	// ************************************
	public static EventHandlerWithArgs HandleReqCmResultDataCvEvent		= null;
	
	// 演出データ返答を受ける処理をsetする
	// INPUT	: EventHandlerWithArgs
	public static EventHandlerWithArgs HandleResCmResultDataCvEvent		= null;

	/// <summary>
	/// Stores the result-data reply handler unless it is null, then asks for the result with
	/// eventArgs.
	/// </summary>
	public static void SendReqCmResultDataCvEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResCmResultDataCvEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqCmResultDataCvEvent, eventArgs );
	}

	// The sender is the scene that worked the result out; the reply goes to the registered handler alone.
	public static void SendResCmResultDataCvEvent( object sender, System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResCmResultDataCvEvent, eventArgs );
	}
	
	
	
	
	
	
	
	
	
	
	
	
	// ==============================
	//
	// ミッション実行関連	UCD18
	//
	// ==============================
	
	
	// ミッションデータの取得
	// manageでインターフェース作りました。
	// miNo:受け取らないとなっているので、そうします
	
	// INPUT
	//		EventHandler
	// OUTPUT
	//		EventArgs
	public static EventHandlerWithArgs HandleReqMissionDataCvEvent = null; // 移動スタート時の移動情報取得
	/// <summary>
	/// SendReqMissionDataCvEvent overwrites this public reply slot unless it is given null.
	/// </summary>
	public static EventHandlerWithArgs HandleResMissionDataCvEvent = null;

	public static void SendReqMissionDataCvEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResMissionDataCvEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqMissionDataCvEvent, eventArgs );
	}

	public static void SendResMissionDataCvEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResMissionDataCvEvent, eventArgs );
	}




	public static EventHandlerWithArgs HandleReqEnterMissionEvent	= null;
	public static EventHandlerWithArgs HandleResEnterMissionEvent	= null;

	/// <summary>
	/// Entering a mission uses its own reply slot, separate from the mission-data one, so both
	/// requests can be outstanding with different handlers.
	/// </summary>
	public static void SendReqEnterMissionEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResEnterMissionEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqEnterMissionEvent, eventArgs );
	}

	public static void SendResEnterMissionEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResEnterMissionEvent, eventArgs );
	}
	
	
	
	
	
	
	public static EventHandlerWithArgs HandleReqExitMissionEvent					= null;
	/// <summary>
	/// Private reply slot. Outside ClCvEventMgr, a handler can be registered only through
	/// SendReqExitMissionEvent and fired only through SendResExitMissionEvent.
	/// </summary>
	private static EventHandlerWithArgs HandleResExitMissionEvent					= null;

	public static void SendReqExitMissionEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResExitMissionEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqExitMissionEvent, eventArgs );
	}

	public static void SendResExitMissionEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResExitMissionEvent, eventArgs );
	}
	
	
	// ミッションを始める時に実行
	public static EventHandlerWithArgs HandleReqProgressNextModeEvent				= null;
	
	public static EventHandlerWithArgs HandleResProgressNextModeEvent				= null;

	/// <summary>
	/// Takes only a handler and fires the request with null EventArgs.
	/// </summary>
	public static void SendReqProgressNextModeEvent( EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResProgressNextModeEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqProgressNextModeEvent, null );
	}

	public static void SendResProgressNextModeEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResProgressNextModeEvent, eventArgs );
	}




	public static EventHandlerWithArgs HandleReqCaledMissionAcquiredItemEvent		= null;
	public static EventHandlerWithArgs HandleResCaledMissionAcquiredItemEvent		= null;

	/// <summary>
	/// Also handler-only, with null EventArgs; a null handler leaves the earlier reply handler in
	/// place.
	/// </summary>
	public static void SendReqCaledMissionAcquiredItemEvent( EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResCaledMissionAcquiredItemEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqCaledMissionAcquiredItemEvent, null );
	}

	public static void SendResCaledMissionAcquiredItemEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResCaledMissionAcquiredItemEvent, eventArgs );
	}
	
	
	// 通信の待ち時間の前のポップアップの表示のタイミング
	public static EventHandlerWithArgs HandleSendSetActiveSignEvent	= null;
	
	
	
	
	
	
	
	// ************************************
	// OPスキップ機能	UCD19
	// ************************************
	// モードの状態(0：OPスキップ、1：全ムービー再生)
	public static EventHandlerWithArgs HandleUpdateSmModeEvent	= null;
	/// <summary>
	/// Request slot with no reply slot, assigned and invoked directly.
	/// </summary>
	public static  EventHandlerWithArgs HandleReqChangeMaximumModeEvent	= null;
	
	
	
	
	// ************************************
	// 演出　キャラ　回してもらうイベント
	// ************************************
	// request(イベントハンドラ)
	public static EventHandlerWithArgs HandleReqCmStartSpinEvent		= null;

	// Response
	protected static EventHandlerWithArgs HandleResCmStartSpinEvent		= null;

	/// <summary>
	/// The reply slot is protected, so apart from this class only derived types reach it directly;
	/// other code registers through this method, which sends null EventArgs to the request side.
	/// </summary>
	public static void SendReqCmStartSpinEvent( EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResCmStartSpinEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqCmStartSpinEvent, null );
	}

	/// <summary>
	/// Reply send for the spin request. Unlike the other SendRes methods, its name ends in
	/// EventArgs, so a search by the usual naming misses it.
	/// </summary>
	public static void SendResCmStartSpinEventArgs( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResCmStartSpinEvent, eventArgs );
	}
	
	
		
	
	
	// ************************************
	// 演出　ミッション再チャレンジ　イベント
	// ************************************
	// (inCategory,inMiNo)、(int,int)
	public static EventHandlerWithArgs HandleActivateMissionEvent			= null;
	
	
	// ************************************
	// 演出　復活ウェブのリクエストイベント
	// ************************************
	// EventArgs.Emptry
	public static EventHandlerWithArgs HandleReqResurrectFromItemEvent	= null;
	/// <summary>
	/// Private reply slot: only members of ClCvEventMgr can assign or fire it.
	/// </summary>
	private static EventHandlerWithArgs HandleResResurrectFromItemEvent	= null;
	
	
	// エナジー回復は、オブジェクトタッチで行われるもの
	public static EventHandlerWithArgs	HandleReqResurrectFromEnergyEvent	= null;
	/// <summary>
	/// Public reply slot, written on every call to SendReqResurrectFromEnergyEvent.
	/// </summary>
	public static EventHandlerWithArgs	HandleResResurrectFromEnergyEvent	= null;

	// The handler replaces the last one even when null: the popup that asked before is gone (MissionFailUiCtrl's retry).
	public static void SendReqResurrectFromEnergyEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.HandleResResurrectFromEnergyEvent = eventHandler;
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqResurrectFromEnergyEvent, eventArgs );
	}

	/// <summary>
	/// If null was stored by the last request, this call only runs the time check and delivers
	/// nothing.
	/// </summary>
	public static void SendResResurrectFromEnergyEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResResurrectFromEnergyEvent, eventArgs );
	}
	
	
	
	
	
	
	// ************************************
	// 演出　フレンド遭遇　リクエストイベント
	// ************************************
	// INPUT:NONE
	public static EventHandlerWithArgs HandleReqFriendToEncounterEvent	= null;
	
	// Event
	public static EventHandlerWithArgs HandleResFriendToEncounterEvent	= null;
	
	// 出会い人　リクエストデータ
	//	サーバーからきた結果をフレンドに伝えに行く	始まり
	//	UcDc27 
	public static EventHandlerWithArgs HandleReqRequestFriendToOtherPlayerEvent = null;
	public static EventHandlerWithArgs HandleResRequestFriendToOtherPlayerEvent	= null;

	/// <summary>
	/// The friend request to another player uses SetEventHandler, so a null handler keeps the
	/// previous one, unlike the energy resurrect request just above.
	/// </summary>
	public static void SendReqRequestFriendToOtherPlayerEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResRequestFriendToOtherPlayerEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqRequestFriendToOtherPlayerEvent, eventArgs );
	}

	public static void SendResRequestFriendToOtherPlayerEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResRequestFriendToOtherPlayerEvent, eventArgs );
	}
	
	// 出会い人　無視処理	UcDc27
	public static EventHandlerWithArgs	HandleIgnoreOtherPlayerEvent		= null;

	/// <summary>
	/// Takes no arguments and fires the ignore slot with null EventArgs after the time check.
	/// </summary>
	public static void SendIgnoreOtherPlayerEvent()
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleIgnoreOtherPlayerEvent, null );
	}
	
	
	
	// ************************************
	// の天井を通してくれ(の上へ上がる処理)
	// ************************************
	// (cs)Pct間の上へ上がる処理であって、ミッション間の処理ではない。
	// Request	CM	CanActivateCeilingEvent	ーアクティベート・セーリング・イベント
	// Request	WebAPI
	// Response	OtherCM	わたしが上がっていいかね?
	// Response	CM	CanActivateCeiling　インタフェース最終兵器
	// ClInfoObj.csに画像データの情報を入れる
	public static EventHandlerWithArgs HandleReqCanActivateCeilingEvent_CM	= null; // 代表
	/// <summary>
	/// Reply slot for the ceiling check, a public field that listeners assign directly.
	/// </summary>
	public static EventHandlerWithArgs HandleResCanActivateCeilingEvent		= null; // 代表
	
	
	
	
	
	
	
	// ==============================
	//
	// 演出　パトロールNormal終了
	//
	// ==============================
	
	
	// INPUT : NON 
	// リクエストが　パトの終了です。やめていいよ。って処理
	public static EventHandlerWithArgs HandleReqActivityMissionNormalItemsEvent	= null;
	// 解析してデータながすのよ
	public static EventHandlerWithArgs HandleResActivityMissionNormalItemsEvent	= null;

	/// <summary>
	/// Handler-only request: the request side receives null EventArgs, and a null handler leaves
	/// the earlier reply handler in place.
	/// </summary>
	public static void SendReqActivityMissionNormalItemsEvent( EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResActivityMissionNormalItemsEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqActivityMissionNormalItemsEvent, null );
	}

	public static void SendResActivityMissionNormalItemsEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResActivityMissionNormalItemsEvent, eventArgs );
	}
	

	
	
	// ************************************
	// に関する処理ぬり絵
	// ************************************
	public static EventHandlerWithArgs HandleReqTmResultDataCvEvent = null;
	public static EventHandlerWithArgs HandleResTmResultDataCvEvent = null;
	/// <summary>
	/// Tests for null inline instead of calling SetEventHandler, with the same effect: null keeps
	/// the earlier handler.
	/// </summary>
	public static void SendReqTmResultDataCvEvent(System.EventArgs eventArgs, EventHandlerWithArgs eventHandler)
	{
		if(eventHandler != null)
		{
			HandleResTmResultDataCvEvent = eventHandler;
		}
		CallEventHandler(HandleReqTmResultDataCvEvent, eventArgs);
	}
	public static void SendResTmResultDataCvEvent(System.EventArgs eventArgs = null)
	{
		CallEventHandler(HandleResTmResultDataCvEvent, eventArgs);
	}
	
	
	
	
	
	
	// ==============================================================
	//
	// パトロールの必殺技処理
	//
	// ==============================================================
	
	
	// INPUT		: NONE
	public static EventHandlerWithArgs HandleReqAllOutAttackEvent 	= null;
	/// <summary>
	/// Private reply slot, so outside code registers only through SendReqAllOutAttackEvent.
	/// </summary>
	private static EventHandlerWithArgs HandleResAllOutAttackEvent 	= null;
	/// <summary>
	/// Takes the handler first and the optional eventArgs second; with eventArgs omitted, the
	/// request side receives null.
	/// </summary>
	public static void SendReqAllOutAttackEvent(EventHandlerWithArgs eventHandler, System.EventArgs eventArgs = null)
	{
		if(eventHandler != null)
		{
			HandleResAllOutAttackEvent = eventHandler;
		}
		CallEventHandler(HandleReqAllOutAttackEvent, eventArgs);
	}
	public static void SendResAllOutAttackEvent(System.EventArgs eventArgs = null)
	{
		CallEventHandler(HandleResAllOutAttackEvent, eventArgs);
	}
	

	
	// ************************************
	// 演出　終了
	// ************************************
	//　INPUT : NONE
	public static EventHandlerWithArgs HandleReqActivityBattleNormalItemsEvent	= null;
	/// <summary>
	/// A bare public pair; assigning HandleResActivityBattleNormalItemsEvent directly replaces any
	/// handler stored earlier.
	/// </summary>
	public static EventHandlerWithArgs HandleResActivityBattleNormalItemsEvent	= null;
	
	
	
	
	
	
	// ************************************
	// のAcdBattle開始
	// ************************************
	// INPUT : NONE
	public static EventHandlerWithArgs HandleReqEnterAcdBattleEvent		= null;
	public static EventHandlerWithArgs HandleResEnterAcdBattleEvent		= null;

	/// <summary>
	/// Enter, exit and retreat for AcdBattle each use this store-then-fire pattern with a separate
	/// reply slot per step, so a reply for one step never reaches another step's handler.
	/// </summary>
	public static void SendReqEnterAcdBattleEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResEnterAcdBattleEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqEnterAcdBattleEvent, eventArgs );
	}
	public static void SendResEnterAcdBattleEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResEnterAcdBattleEvent, eventArgs );
	}
	
	
	
	
	// ************************************
	// のAcdBattle終了
	// ************************************
	// INPUT : NONE
	public static EventHandlerWithArgs HandleReqExitAcdBattleEvent		= null;
	/// <summary>
	/// The exit and retreat reply slots are private, so outside code registers them only through
	/// their SendReq methods.
	/// </summary>
	private static EventHandlerWithArgs HandleResExitAcdBattleEvent		= null;
	public static void SendReqExitAcdBattleEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResExitAcdBattleEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqExitAcdBattleEvent, eventArgs );
	}
	public static void SendResExitAcdBattleEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResExitAcdBattleEvent, eventArgs );
	}
	
	
	// INPUT 　: NONE
	// コンクエスト途中で撤退して終了しますリクエスト
	public static EventHandlerWithArgs HandleReqRetreatAcdBattleEvent	= null;
	private static EventHandlerWithArgs HandleResRetreatAcdBattleEvent	= null;
	public static void SendReqRetreatAcdBattleEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResRetreatAcdBattleEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqRetreatAcdBattleEvent, eventArgs );
	}
	public static void SendResRetreatAcdBattleEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResRetreatAcdBattleEvent, eventArgs );
	}



	// 決着後リザルトデータのセット
	public static EventHandlerWithArgs HandleTutorialBattleRewardEvent	= null;


	// ==============================
	//
	// BossBattle系 マルチ～イベント BOSS
	//
	// ==============================
	
	// INPUT : NONE
	public static EventHandlerWithArgs HandleReqEnterBossBattleEvent		= null;
	/// <summary>
	/// Boss battle mirrors the AcdBattle trio, but here all three reply slots (enter, exit,
	/// retreat) are private.
	/// </summary>
	private static EventHandlerWithArgs HandleResEnterBossBattleEvent		= null;
	public static void SendReqEnterBossBattleEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResEnterBossBattleEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqEnterBossBattleEvent, eventArgs );
	}
	public static void SendResEnterBossBattleEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResEnterBossBattleEvent, eventArgs );
	}
	
	
	// INPUT : NONE
	public static EventHandlerWithArgs HandleReqExitBossBattleEvent			= null;
	private static EventHandlerWithArgs HandleResExitBossBattleEvent		= null;
	public static void SendReqExitBossBattleEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResExitBossBattleEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqExitBossBattleEvent, eventArgs );
	}
	public static void SendResExitBossBattleEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResExitBossBattleEvent, eventArgs );
	}
	
	
	// INPUT 　: NONE
	// コンクエスト途中で撤退して終了しますリクエスト
	public static EventHandlerWithArgs HandleReqRetreatBossBattleEvent		= null;
	private static EventHandlerWithArgs HandleResRetreatBossBattleEvent		= null;
	public static void SendReqRetreatBossBattleEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResRetreatBossBattleEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqRetreatBossBattleEvent, eventArgs );
	}
	public static void SendResRetreatBossBattleEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResRetreatBossBattleEvent, eventArgs );
	}
	
	
	
	
	
	
	
	// ==============================
	//
	// RaidBattle系 マルチ～イベント レイド
	//
	// ==============================
	
	// INPUT 	: NONE
	// OUTPUT 	: NONE
	public static EventHandlerWithArgs HandleReqEnterRaidBattleEvent		= null;
	/// <summary>
	/// The raid enter reply slot is public, unlike the private exit and retreat reply slots below.
	/// </summary>
	public static EventHandlerWithArgs HandleResEnterRaidBattleEvent		= null;
	public static void SendReqEnterRaidBattleEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResEnterRaidBattleEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqEnterRaidBattleEvent, eventArgs );
	}
	public static void SendResEnterRaidBattleEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResEnterRaidBattleEvent, eventArgs );
	}


	//レイドから出る時
	// INPUT : NONE
	public static EventHandlerWithArgs HandleReqExitRaidBattleEvent			= null;
	private static EventHandlerWithArgs HandleResExitRaidBattleEvent		= null;
	public static void SendReqExitRaidBattleEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResExitRaidBattleEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqExitRaidBattleEvent, eventArgs );
	}
	public static void SendResExitRaidBattleEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResExitRaidBattleEvent, eventArgs );
	}
	
	
	// INPUT 　: NONE
	// OUTPUT	:NONE
	// 決着途中で撤退して終了しますリクエスト
	public static EventHandlerWithArgs HandleReqRetreatRaidBattleEvent		= null;
	/// <summary>
	/// Retreat from a raid keeps its own private reply slot, separate from the exit slot, so each
	/// step's reply reaches only its own handler.
	/// </summary>
	private static EventHandlerWithArgs HandleResRetreatRaidBattleEvent		= null;
	public static void SendReqRetreatRaidBattleEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResRetreatRaidBattleEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqRetreatRaidBattleEvent, eventArgs );
	}
	public static void SendResRetreatRaidBattleEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResRetreatRaidBattleEvent, eventArgs );
	}

	
	// **************************************************
	//
	// Me3用
	//
	// **************************************************
	// カイジンカードデータを取得するリクエスト
	public static EventHandlerWithArgs	HandleReqLeaderDataCvEvent			= null;
	
	// カイジンカードデータの返事を受けてから処理するイベントをセットする
	public static EventHandlerWithArgs	_handleResLeaderDataCvEvent			= null;

	/// <summary>
	/// Uses the same store-then-fire pattern; a null handleResLeaderDataCvEvent keeps the handler
	/// from a previous request.
	/// </summary>
	public static void SendReqLeaderDataCvEvent( System.EventArgs eventArgs, EventHandlerWithArgs handleResLeaderDataCvEvent )
	{
		if( handleResLeaderDataCvEvent != null )
		{
			_handleResLeaderDataCvEvent = handleResLeaderDataCvEvent;
		}

		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqLeaderDataCvEvent, eventArgs );
	}

	/// <summary>
	/// Fires the public field _handleResLeaderDataCvEvent, so a handler assigned to that field
	/// directly also receives the reply.
	/// </summary>
	public static void SendResLeaderDataCvEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( _handleResLeaderDataCvEvent, eventArgs );
	}
	
	
	// Me3 カイジンカードを装着　

		public static event System.EventHandler	HandleResEquipPartsCardDataEvent= null;
		/// <summary>
		/// These two are C# events, raised only from inside ClCvEventMgr, while the request slot
		/// below is a plain field that any code can overwrite or invoke.
		/// </summary>
		public static event System.EventHandler	HandleUpdateEquipKaizinCardEvent= null;
		
		
	public static EventHandlerWithArgs	HandleReqEquipPartsCardDataEvent	= null;// 今から装着するカードを決めるの
	
	// **************************************************
	//
	// Me2
	//
	// **************************************************

	// Me2 カイジンカードデータを取得するリクエスト
	public static EventHandlerWithArgs HandleReqKaizinCardListEvent		= null;
	
	// カイジンカードデータの返事を受けてから処理するイベントをセットする
	public static EventHandlerWithArgs _handleResKaizinCardListEvent		= null;

	// Me2 カイジンカードを装着
	public static EventHandlerWithArgs HandleEquipKaizinCardEvent	= null;
	
	// Me2 カイジンカードを脱g着
	public static EventHandlerWithArgs HandleUnequipKaizinCardEvent	= null;

	/// <summary>
	/// Takes the handler first and optional eventArgs second; a null handler keeps the earlier one.
	/// </summary>
	public static void SendReqKaizinCardListEvent( EventHandlerWithArgs eventHandler, System.EventArgs eventArgs = null )
	{
		if( eventHandler != null )
		{
			_handleResKaizinCardListEvent = eventHandler;
		}

		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqKaizinCardListEvent, eventArgs );
	}

	/// <summary>
	/// Fires _handleResKaizinCardListEvent; the handler stays stored and also receives any later
	/// reply.
	/// </summary>
	public static void SendResKaizinCardListEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( _handleResKaizinCardListEvent, eventArgs );
	}

	/// <summary>
	/// Equip and unequip are one-way sends with no reply slot; each runs the time check first.
	/// </summary>
	public static void SendEquipKaizinCardEvent( System.EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleEquipKaizinCardEvent, eventArgs );
	}

	public static void SendUnequipKaizinCardEvent( System.EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleUnequipKaizinCardEvent, eventArgs );
	}
	
	
	
	// ==============================
	//
	// Me3 + others - 所持パーツカードリストを取得
	//
	// ==============================
	
	
	// 所持パーツカードリストの取得
	// called by event => カイジン登録(パーツカードリスト)
	
	// INPUT:parameter=====
	// void
	// Handler
	//
	// OUTPUT:return=====
	// result_code<0>		: string(array)		: 結果コード 成功1 失敗0
	// message				: string			: 失敗原因
	// card_list			: dict				: パーツカードリスト
	// 	[コスチューム番号]	: dict				: コスチューム情報
	//  cid					: int				: コスチューム番号
	//  ps					: int				: 装着済ポジション(空いていれば0, otherwise 装着済の場合はポジション番号)
	public static EventHandlerWithArgs	HandleReqPartsCardListEvent			= null;
	
	
	// カイジンカードデータの返事を受けてから処理するイベントをセットする
	public static EventHandlerWithArgs	HandleResPartsCardListEvent			= null;

	/// <summary>
	/// Stores the parts-card reply handler in HandleResPartsCardListEvent unless it is null, then
	/// fires the request.
	/// </summary>
	public static void SendReqPartsCardListEvent( EventHandlerWithArgs eventHandler, System.EventArgs eventArgs = null )
	{
		if( eventHandler != null )
		{
			HandleResPartsCardListEvent = eventHandler;
		}

		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqPartsCardListEvent, eventArgs );
	}

	public static void SendResPartsCardListEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( HandleResPartsCardListEvent, eventArgs );
	}
	
	
	// ポジションを指定してパーツカードを装着するイベント
	// called by event => カイジン登録(パーツカードリスト)
	// 
	// INPUT:parameter=====
	// void
	// destKaizinCardNo		: 装着先のカイジンNo
	// partsCardPlace		: 装着対象のパーツカードのポジション
	// handler				: 装着の結果を受信後実行するイベントハンドラー
	//
	// OUTPUT:return=====
	// result_code<0>		: string(array)		: 結果コード	成功1 失敗0
	// message				: string			: 失敗原因   	(cf) A：指定外の場所へ装着しようとしました　B：そのカードはすでに他の場所に装着されています　C：そこにはすでに別のパーツカードが装着されています　D：指定のIDは存在しません
	//	kaizin_card_id		: int				: 装着するカイジンNo
	//	parts_card_id		: int				: 装着するパーツカードNo
	// equipped_parts_card	: dict				: サーバ上で装着対象だったカード情報
	//	[コスチューム番号]	: dict				: コスチューム情報
	// 		cid				: int				: コスチューム番号
	// 		ps				: int				: 装着済ポジション(空いていれば0, otherwise 装着済の場合は対象番号)
	public static EventHandlerWithArgs	HandleEquipPartsCardEvent			= null;

	/// <summary>
	/// One-way send: this method stores no reply handler, whatever result fields the description
	/// above lists.
	/// </summary>
	public static void SendEquipPartsCardEvent( System.EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleEquipPartsCardEvent, eventArgs );
	}
	
	
	// パーツを脱着するイベント
	// called by event => パーツカードリスト
	// 
	// INPUT:parameter=====
	// void
	// selectedPartsCardNo	: 外す対象のパーツカードNo
	public static EventHandlerWithArgs	HandleUnequipPartsCardEvent			= null;

	/// <summary>
	/// Unequip is also one-way, with eventArgs null when omitted.
	/// </summary>
	public static void SendUnequipPartsCardEvent( System.EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleUnequipPartsCardEvent, eventArgs );
	}
	
	
	// EquipKaizinCardModalの戦記
	//==========================
	public static EventHandlerWithArgs HandleReqRecentDnaSetEvent		= null;
	public static EventHandlerWithArgs HandleResRecentDnaSetEvent		= null;

	/// <summary>
	/// Stores the recent-set reply handler with SetEventHandler, then fires the request slot.
	/// </summary>
	public static void SendReqRecentDnaSetEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		SetEventHandler( ref HandleResRecentDnaSetEvent, eventHandler );
		CallEventHandler( HandleReqRecentDnaSetEvent, eventArgs );
	}

	public static void SendResRecentDnaSetEvent( object eventSender, System.EventArgs eventArgs )
	{
		CallEventHandler( HandleResRecentDnaSetEvent, eventArgs );
	}
	
	
	// ==============================
	//
	// DnaPvp系	ターゲット検索のリクエストを飛ばす
	//
	// ==============================
	// Called by SetStrikeModalList.cs
	
	// INPUT			: eventArgs
	// HANDLER			: ClCvEventMgr.HandleReqStrikeTargetEvent
	// API Attribute	: PlayerApiAttribute
	public static EventHandlerWithArgs	HandleReqStrikeTargetEvent			= null;
	private static EventHandlerWithArgs HandleResStrikeTargetEvent			= null;

	/// <summary>
	/// The reply slot is private, so outside ClCvEventMgr this method is the only way to register
	/// for the strike-target reply.
	/// </summary>
	public static void SendReqStrikeTargetEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		SetEventHandler( ref HandleResStrikeTargetEvent, eventHandler );
		CallEventHandler( HandleReqStrikeTargetEvent, eventArgs );
	}

	public static void SendResStrikeTargetEvent( System.EventArgs eventArgs )
	{
		CallEventHandler( HandleResStrikeTargetEvent, eventArgs );
	}
	
	
	
	
	
	
	
	// ==============================
	//
	// DNAPVP開始
	//
	// ==============================
	// 
	// INPUT		: NONE
	public static EventHandlerWithArgs	HandleReqEnterStrikeBattleEvent		= null;
	public static EventHandlerWithArgs	HandleResEnterStrikeBattleEvent		= null;

	public static void SendReqEnterStrikeBattleEvent( object eventSender, System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		// Stores the handler before firing, like the other battle entries.
		SetEventHandler( ref HandleResEnterStrikeBattleEvent, eventHandler );
		CallEventHandler( HandleReqEnterStrikeBattleEvent, eventArgs );
	}

	public static void SendResEnterStrikeBattleEvent( System.EventArgs eventArgs )
	{
		CallEventHandler( HandleResEnterStrikeBattleEvent, eventArgs );
	}
	
	
	
	// INPUT : NONE
	public static EventHandlerWithArgs	HandleReqExitStrikeBattleEvent		= null;
	/// <summary>
	/// The exit reply slot is private, while the enter reply slot above is public.
	/// </summary>
	private static EventHandlerWithArgs	HandleResExitStrikeBattleEvent		= null;

	public static void SendReqExitStrikeBattleEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		SetEventHandler( ref HandleResExitStrikeBattleEvent, eventHandler );
		CallEventHandler( HandleReqExitStrikeBattleEvent, eventArgs );
	}

	public static void SendResExitStrikeBattleEvent( System.EventArgs eventArgs )
	{
		CallEventHandler( HandleResExitStrikeBattleEvent, eventArgs );
	}
	
	
	
	// ==============================
	//
	// DNAPVP対戦相手詳細情報
	//
	// ==============================
	
	// パラム
	//		{"cat", inCategory}　情報種別
	//      {"ti", inTargetInfo["player_id"]}　対戦相手
	
	// return
	//		sual_info[対戦相手名]
	// 		sbo_info[戦記]
	public static EventHandlerWithArgs	HandleReqStrikeTargetDetailDataEvent= null;
	public static EventHandlerWithArgs 	HandleResStrikeTargetDetailDataEvent= null;

	/// <summary>
	/// The target-detail request follows the same order: register the reply, then fire the request.
	/// </summary>
	public static void SendReqStrikeTargetDetailDataEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		SetEventHandler( ref HandleResStrikeTargetDetailDataEvent, eventHandler );
		CallEventHandler( HandleReqStrikeTargetDetailDataEvent, eventArgs );
	}

	public static void SendResStrikeTargetDetailDataEvent( System.EventArgs eventArgs )
	{
		CallEventHandler( HandleResStrikeTargetDetailDataEvent, eventArgs );
	}
	
	
	
	
	
	// ==============================
	//
	// DNAPVP戦果リザルト
	//
	// ==============================
	
	// リザルトのデータを取得する処理
	// called by DnaPvp Battle Result window
	// INPUT : hashTable
	public static EventHandlerWithArgs HandleReqBattleResultEvent = null;
	// The reply goes to the handler that the request carries (ReqBattleResultEventArgs).
	public static void SendReqBattleResultEvent(System.EventArgs eventArgs = null)
	{
		// Only fires the request slot after the time check; no reply slot is written here.
		CallEventHandler(HandleReqBattleResultEvent, eventArgs);
	}
	
	
	
	
	
	
	// **************************************************
	//
	//	DnaPvp 2015夏季
	//
	// **************************************************
	
	
	// DNAPVP2015夏季ランキングバトル開始
	// INPUT		: WEBAPI.REQUESTDATA
	public static EventHandlerWithArgs	HandleReqEnterRankingPvpBattleEvent		= null;
	public static EventHandlerWithArgs	HandleResEnterRankingPvpBattleEvent		= null;

	/// <summary>
	/// Entering a ranking battle stores the reply handler first, so a reply sent during the request
	/// call reaches it.
	/// </summary>
	public static void SendReqEnterRankingPvpBattleEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		SetEventHandler( ref HandleResEnterRankingPvpBattleEvent, eventHandler );
		CallEventHandler( HandleReqEnterRankingPvpBattleEvent, eventArgs );
	}

	public static void SendResEnterRankingPvpBattleEvent( System.EventArgs eventArgs )
	{
		CallEventHandler( HandleResEnterRankingPvpBattleEvent, eventArgs );
	}
	
	
	
	// DNAPVP2015夏季ランキングバトル終了
	// INPUT		: NONE
	public static EventHandlerWithArgs	HandleReqExitRankingPvpBattleEvent		= null;
	public static EventHandlerWithArgs	HandleResExitRankingPvpBattleEvent		= null;

	/// <summary>
	/// The exit reply slot is public and is overwritten by each non-null handler passed here.
	/// </summary>
	public static void SendReqExitRankingPvpBattleEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		SetEventHandler( ref HandleResExitRankingPvpBattleEvent, eventHandler );
		CallEventHandler( HandleReqExitRankingPvpBattleEvent, eventArgs );
	}

	public static void SendResExitRankingPvpBattleEvent( System.EventArgs eventArgs )
	{
		CallEventHandler( HandleResExitRankingPvpBattleEvent, eventArgs );
	}
	
	
	// ランキングバトルイベント状態取得
	public static EventHandlerWithArgs	HandleReqRankingBattleEventStatusEvent	= null;
	public static EventHandlerWithArgs	HandleResRankingBattleEventStatusEvent	= null;

	/// <summary>
	/// Only the reply side has a Send method here; since nothing in it stores a handler, listeners
	/// assign HandleResRankingBattleEventStatusEvent directly.
	/// </summary>
	public static void SendResRankingBattleEventStatusEvent( System.EventArgs eventArgs )
	{
		CallEventHandler( HandleResRankingBattleEventStatusEvent, eventArgs );
	}
	
	
	// ランキングバトルイベント掲示板の内容取得
	public static EventHandlerWithArgs	HandleReqRankingBattleBoardEvent		= null;
	public static EventHandlerWithArgs	HandleResRankingBattleBoardEvent		= null;

	/// <summary>
	/// The board request uses SetEventHandler, so a null handler keeps the previous board listener.
	/// </summary>
	public static void SendReqRankingBattleBoardEvent( System.EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		SetEventHandler( ref HandleResRankingBattleBoardEvent, eventHandler );
		CallEventHandler( HandleReqRankingBattleBoardEvent, eventArgs );
	}

	public static void SendResRankingBattleBoardEvent( System.EventArgs eventArgs )
	{
		CallEventHandler( HandleResRankingBattleBoardEvent, eventArgs );
	}
	
	
	// ==============================
	//
	// コスチューム状態取得
	//
	// ==============================
	// called by window SetCostumeModalList.cs
	// INPUT : int costumeType
	public static EventHandlerWithArgs	HandleReqCostumeListEvent	= null;
	/// <summary>
	/// Costume list pair. Both fields are public, so listeners assign them directly and a later
	/// assignment replaces the earlier handler.
	/// </summary>
	public static EventHandlerWithArgs	HandleResCostumeListEvent	= null;
	
	// 着せ替え情報の装着
	// called by SetCostumeModalList.cs
	public static EventHandlerWithArgs	HandleEquipCostumeEvent		= null;
	

	// 現在の着せ替え状態を取得
	// called by CmPcBase.cs
	// 
	// INPUT	: NONE
	// OUTPUT	: NONE
	public static EventHandlerWithArgs HandleReqEquippedCostumeDataEvent = null;
	/// <summary>
	/// A stored reply handler keeps its target object referenced until the slot is overwritten.
	/// </summary>
	public static EventHandlerWithArgs HandleResEquippedCostumeDataEvent = null;
	
	
	// called by SetCostumeModalList.cs
	// INPUT	: costume_type
	public static EventHandlerWithArgs	HandleUnequipCostumeEvent	= null;
	
	
	// アジト装備を取得
	// called by AgitModalCostume.cs
	// INPUT	: NONE
	public static EventHandlerWithArgs	HandleReqAgitListEvent		= null;
	/// <summary>
	/// Agit list pair of public fields with no Send method in between.
	/// </summary>
	public static EventHandlerWithArgs	HandleResAgitListEvent		= null;
	
	
	// アジト装備を装着
	// called by AgitModalCostume.cs
	public static EventHandlerWithArgs	HandleEquipAgitEvent		= null;
	
	// アジト装備を外す
	// called by AgitModalCostume.cs
	public static EventHandlerWithArgs	HandleUnequipAgitEvent		= null;	
	
	
	
	
	
	// ==============================
	//
	// 期間ステージ取得
	//
	// ==============================
	// called by SetPeriodStageListTopModal.cs
	public static EventHandlerWithArgs	HandleReqLiveEventDataListEvent		= null;
	/// <summary>
	/// Public pair for the live event list; invoking HandleReqLiveEventDataListEvent directly skips
	/// the time check.
	/// </summary>
	public static EventHandlerWithArgs	HandleResLiveEventDataListEvent		= null;
	
	
	
	
	// **************************************************
	//
	// 限定ステージ状態取得
	//
	// **************************************************
	
	public static EventHandlerWithArgs	HandleReqItemActivityStatusEvent	= null;
	/// <summary>
	/// Item activity status pair, assigned and invoked directly.
	/// </summary>
	public static EventHandlerWithArgs	HandleResItemActivityStatusEvent	= null;
	
	
	
	
	
	
	// ==============================
	//
	// カイジン精製ガチャ実行
	//
	// ==============================
	
	// カイジンガチャを引く
	// called by CmTimeLimitedGachaModalPop.cs
	
	// INPUT : WEBAPI.REQUESTDATA
	public static EventHandlerWithArgs	HandleReqGachaKaizinCardEvent		= null;
	public static EventHandlerWithArgs	HandleResGachaKaizinCardEvent		= null;

	/// <summary>
	/// Gacha has a reply send but no request send, so the requester assigns the public reply slot
	/// directly.
	/// </summary>
	public static void SendResGachaKaizinCardEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResGachaKaizinCardEvent, eventArgs );
	}
	
	
	
	
	
	
	// **************************************************
	//
	// カイジン進化
	//
	// **************************************************
	
	// カイジンの進化素材
	// called by CmModalPopEvolveKaizinCardSelect.cs
	// 
	// INPUT : NONE
	public static EventHandlerWithArgs HandleReqEnhancedKaizinCardEvent	= null;
	/// <summary>
	/// Public pair for enhanced cards.
	/// </summary>
	public static EventHandlerWithArgs HandleResEnhancedKaizinCardEvent	= null;
	
	
	// カイジンの進化可能素材の検索
	// called by CmModalPopEvolveKaizinCardSelect.cs
	
	// INPUT : WEBAPI.KaizinEvolveSearchMaterialsRequestData
	public static EventHandlerWithArgs HandleSearchEvolveMaterialsEvent = null;
	/// <summary>
	/// Private underscore reply slot: only members of ClCvEventMgr can assign or fire it.
	/// </summary>
	private static EventHandlerWithArgs _handleResSearchEvolveMaterialsEvent = null;
	
	
	// カイジン進化の実行
	// called by CmModalPopEvolveKaizinCardCheck.cs
	// INPUT : WEBAPI.KaizinEvolveRequestData
	public static EventHandlerWithArgs HandleReqEvolveKaizinCardEvent	= null;
	/// <summary>
	/// The evolve reply slot is public, unlike the private search reply slot above.
	/// </summary>
	public static EventHandlerWithArgs HandleResEvolveKaizinCardEvent	= null;
	
	
	
	
	
	// カイジンレベル拡張の素材検索
	// called by CmModalPopExtendLvMaterialSelectP.cs
	// INPUT : WEBAPI.KaizinEvolveSearchMaterialsRequestData
	public static EventHandlerWithArgs HandleReqSearchExtendLvMaterialsEvent = null;
	/// <summary>
	/// Private reply slot for the level-extension material search.
	/// </summary>
	private static EventHandlerWithArgs HandleResSearchExtendLvMaterialsEvent = null;
	
	
	
	
	// カイジンレベル拡張の実行
	// called by CmModalPopExtendLvMaterialCheckP.cs
	// INPUT : WEBAPI.KaizinEvolveRequestData

	public static EventHandlerWithArgs HandleReqExtendLvKaizinCardEvent	= null;
	/// <summary>
	/// Public reply slot for level extension itself.
	/// </summary>
	public static EventHandlerWithArgs HandleResExtendLvKaizinCardEvent	= null;
	
	
	
	// カイジンスキル拡張の素材検索
	// called by CmModalPopInheritKaizinSkillMaterialSelectP.cs
	// INPUT : WEBAPI.KaizinEvolveSearchMaterialsRequestData
	public static EventHandlerWithArgs HandleReqEnhanceKaizinSkillEvent	= null;
	/// <summary>
	/// Public pair for skill enhancement, assigned directly.
	/// </summary>
	public static EventHandlerWithArgs HandleResEnhanceKaizinSkillEvent	= null;
	
	
	
	
	
	
	
	
	
	// ==============================
	//
	// 体力取得再生処理
	//
	// ==============================
	
	// 体力
	// CALLED BY => ClAtCounter3.cs
	public static EventHandlerWithArgs	HandleConsumeEnergyEvent			= null;
	
	
	
	
	
	
	
	// **************************************************
	//
	// ゲームコイン交換
	//
	// **************************************************
	
	// shopで交換できるゲームコインの一覧を取得(mini shop)
	// called by clPlInfoFromWebAPI.cs
	// INPUT : WEBAPI.REQUESTDATA
	public static EventHandlerWithArgs HandleReqShopItemListEvent = null;
	// output
	private static EventHandlerWithArgs _handleResShopItemListEvent = null;
	
	
	public static EventHandlerWithArgs HandleReqEcItemListEvent = null;
	/// <summary>
	/// Both item-list reply slots are private, so outside code reaches them only through members of
	/// ClCvEventMgr.
	/// </summary>
	private static EventHandlerWithArgs _handleResEcItemListEvent = null;
	
	
	/// <summary>
	/// This request slot has no Req prefix; its reply slot on the next line is public.
	/// </summary>
	public static EventHandlerWithArgs HandleBuyShopItemEvent = null;
	public static EventHandlerWithArgs HandleResBuyShopItemEvent = null;
	
	
	
	
	
	
	
	
	// **************************************************
	//
	// MyCard購入
	//
	// **************************************************
	
	// played buy my card
	// called by CmBtSaleMyCard.cs
	
	// get the user's login status
	// called by CmBtSaleMyCard.cs
	
	// INPUT : WEBAPI.REQUESTDATA
	public static EventHandlerWithArgs HandleReqCheckBuyMyCardEvent	= null;
	/// <summary>
	/// Public pair for the purchase check.
	/// </summary>
	public static EventHandlerWithArgs HandleResCheckBuyMyCardEvent	= null;
	
	
	
	
	
	// ==============================
	//
	// 陰謀ガチャ
	//
	// ==============================
	
	// カイジンポイントガチャを実行する処理
	// CALLED BY => CmModalPopPointGacha.cs
	
	// カイジンポイントガチャを実行します。(inParamには「ガチャレベル、ガチャ回数」が入る)
	// INPUT	: WEBAPI.REQUESTDATA
	// OUTPUT	: NONE
	public static EventHandlerWithArgs HandleReqConspiracyGachaEvent = null;
	
	// カイジンポイントガチャを実行します。連続で実行した場合の処理(inParamには「ガチャレベル、ガチャ回数」が入る)
	// CALLED BY => CmModalPopPointGacha.cs
	// INPUT	: WEBAPI.REQUESTDATA
	// OUTPUT	: NONE
	public static EventHandlerWithArgs HandleReqSerialConspiracyGachaEvent = null;
	
	// カイジンポイントガチャの実行結果
	private static EventHandlerWithArgs _handleResConspiracyGachaEvent = null;
	
	
	
	
	
	// ==============================
	//
	// 通常ガチャ
	//
	// ==============================
	
	// 通常ガチャを引く
	// INPUT	: WEBAPI.REQUESTDATA
	public static EventHandlerWithArgs	HandleReqPlayGachaEvent = null;
	/// <summary>
	/// Two request slots, single and serial play, are declared beside a single private reply slot.
	/// </summary>
	public static EventHandlerWithArgs	HandleReqSerialPlayGachaEvent = null;
	private static EventHandlerWithArgs HandleResPlayGachaEvent = null;
	
	
	
	// ==============================
	//
	// 通常ガチャ　ガチャリセット
	//
	// ==============================
	
	
	// INPUT	: WEBAPI.REQUESTDATA
	public static EventHandlerWithArgs	HandleReqBoxGachaResetEvent		= null;
	/// <summary>
	/// Private reply slot for the box gacha reset.
	/// </summary>
	private static EventHandlerWithArgs	_handleResBoxGachaResetEvent	= null;
	
	
	
	
	
	// ************************************
	//
	// ゲームコイン交換
	//
	// ************************************
	
	
	// 通常映像アイテムリストを取得する
	// INPUT	: WEBAPI.REQUESTDATA
	// OUTPUT	: WEBAPI.RESPONSEDATA
	public static EventHandlerWithArgs 	HandleReqNormalItemListEvent	= null;
	/// <summary>
	/// Private reply slot for the normal item list.
	/// </summary>
	private static EventHandlerWithArgs _handleResNormalItemListEvent	= null;
	
	

	
	
	// ==============================
	//
	// レイドリスト
	//
	// ==============================
	
	// 所持レイドリストを取得する処理
	// CALLED BY => SetRaidModalListTopModal.cs
	public static EventHandlerWithArgs HandleReqOwnedRaidEvent = null;
	/// <summary>
	/// Public pair for owned raids.
	/// </summary>
	public static EventHandlerWithArgs HandleResOwnedRaidEvent = null;
	
	
	
	
	
	// ************************************
	//
	// アイテム売却
	//
	// ************************************
	// アイテムを売却処理
	// CALLED BY => CmInvenBase.cs
	// INPUT : NONE
	public static EventHandlerWithArgs HandleSellItemEvent = null;
	/// <summary>
	/// The sell request slot has no Req prefix; the reply slot is public.
	/// </summary>
	public static EventHandlerWithArgs HandleResSellItemEvent = null;
	
	
	
	
	
	
	// ************************************
	//
	// アイテムのロック
	//
	// ************************************
	// アイテムのロック処理
	// CALLED BY => CmInvenBase.cs
	// INPUT WEBAPI.REQUESTDATA
	public static EventHandlerWithArgs	HandleLockItemEvent			= null;
	/// <summary>
	/// The lock request slot also has no Req prefix and pairs with a public reply slot.
	/// </summary>
	public static EventHandlerWithArgs	HandleResLockItemEvent		= null;
	
	
	
	
	
	
	// ==============================
	// 
	// 所持数拡大処理
	//
	// ==============================
	
	// called by SetInvenExtendModalWindow.cs
	// called by clQueueMgr.cs
	// set REQUESTDATA.Parameters["nowEx"]
	// INPUT : REQUESTDATA
	public static EventHandlerWithArgs	HandleReqExtendInven		= null;
	/// <summary>
	/// These two names have no Event suffix; a search for the usual HandleReq...Event form misses
	/// them.
	/// </summary>
	public static EventHandlerWithArgs	HandleResExtendInven		= null;
	
	
	
	
	// ==============================
	//
	// 所持数拡大処理　必要なGマネを取得する
	//
	// ==============================
	
	// called by SetInvenExtendModalWindow.cs
	// set REQUESTDATA
	public static EventHandlerWithArgs	HandleReqInvenExtensionInfo	= null;
	
	
	// called by SetInvenExtendModalWindow.cs
	// REQUEST DATA FROM SERVER.
	public static EventHandlerWithArgs	HandleResInvenExtensionInfo = null;
	
	
	
	
	
	
	// ==============================
	//
	// アイテム分解処理
	//
	// ==============================
	
	// called by CmModalPopItemDivider.cs.cs
	public static EventHandlerWithArgs	HandleReqBreakDownItemEvent		= null;
	/// <summary>
	/// Public pair for breaking down items.
	/// </summary>
	public static EventHandlerWithArgs	HandleResBreakDownItemEvent		= null;
	
	
	
	
	
	
	
	// ************************************
	//
	// レイド開始処理
	//
	// ************************************
	
	// レイドのデータを取得
	// called by CmRaidDataList.cs
	// INPUT WEBAPI.REQUESTDATA
	public static EventHandlerWithArgs	HandleReqRaidDataEvent			= null;
	/// <summary>
	/// Public pair for raid data.
	/// </summary>
	public static EventHandlerWithArgs	HandleResRaidDataEvent			= null;
	
	
	
	
	
	// ************************************
	// のレイドバトル
	// ************************************
	// INPUT WEBAPI.REQUESTDATA
	public static EventHandlerWithArgs 	HandleReqEnterRaidRoomEvent		= null;
	/// <summary>
	/// Both raid-room reply slots here are private.
	/// </summary>
	private static EventHandlerWithArgs	HandleResEnterRaidRoomEvent		= null;
	// レイドバトルで使うcv(Chaaracter)情報
	public static EventHandlerWithArgs	HandleReqEventRaidBattleCvDataEvent	= null;
	private static EventHandlerWithArgs HandleResEventRaidBattleCvDataEvent = null;

	
	
	// ==============================
	//
	// レイドのおたから報酬を取る処理
	// called by CmWebRaidRewardUi.cs
	//
	// ==============================
	// パラメータ
	//		reward_id
	public static EventHandlerWithArgs HandleReqGetRaidRewardEvent = null;
	
	/// <summary>
	/// Second request slot, declared beside the single reply slot below.
	/// </summary>
	public static EventHandlerWithArgs HandleReqGetAllRaidRewardEvent = null;
	
	// レスポンス
	public static EventHandlerWithArgs HandleResGetRaidRewardEvent = null;
	
	
	
	// ==============================
	//
	// レイド終了処理
	//
	// ==============================
	
	// 終了リクエスト
	public static EventHandlerWithArgs HandleReqExitEventRaidBattleEvent = null;
	/// <summary>
	/// Private reply slot for leaving the event raid.
	/// </summary>
	private static EventHandlerWithArgs HandleResExitEventRaidBattleEvent = null;
	
	
	
	
	
	
	
	// ************************************
	//
	// レイドロビー
	//
	// ************************************
	
	// レイドを検索
	// called by CmOtherPlayerRaidBattle.cs
	// INPUT 	attendance_id
	public static EventHandlerWithArgs	HandleReqFindRaidEvent			= null;
	/// <summary>
	/// Private reply slot for finding a raid.
	/// </summary>
	private static EventHandlerWithArgs	HandleResFindRaidEvent			= null;
	
	
	
	
	// ************************************
	//
	// レイド参戦の記録
	//
	// ************************************
	// 
	// called by CmRaidListTopUi
	public static EventHandlerWithArgs	HandleReqRaidLogEvent			= null;
	/// <summary>
	/// Private reply slot for the raid log.
	/// </summary>
	private static EventHandlerWithArgs	HandleResRaidLogEvent			= null;
	
	
	
	
	
	
	// ************************************
	//
	// コメント一覧取得
	//
	// ************************************
	
	// called by CmOtherPlayerRaidBattle.cs
	// INPUT @attendance_id
	public static EventHandlerWithArgs	HandleReqRaidCommentListEvent	= null;
	/// <summary>
	/// Public pair for the raid comment list.
	/// </summary>
	public static EventHandlerWithArgs	HandleResRaidCommentListEvent	= null;
	
	
	
	
	// ************************************
	//
	// コメント書き込み
	//
	// ************************************
	// called by CmOtherPlayerRaidBattle.cs
	// INPUT raid_id
	public static EventHandlerWithArgs	HandleReqRaidCommentEvent		= null;
	/// <summary>
	/// Public pair for writing a raid comment, separate from the list pair, so the two replies
	/// never mix.
	/// </summary>
	public static EventHandlerWithArgs	HandleResRaidCommentEvent		= null;
	
	
	
	
	// ************************************
	//
	// 救助履歴ランキング
	// 
	// ************************************
	
	// called by CmPlayerActiveRaidInfoData.cs
	// INPUT	frame_id
	public static EventHandlerWithArgs	HandleReqRaidRankingEvent		= null;
	/// <summary>
	/// Public pair for the raid ranking.
	/// </summary>
	public static EventHandlerWithArgs	HandleResRaidRankingEvent		= null;
	
	
	
	
	
	
	
	// ==============================
	//
	// アジト状態取得処理
	//
	// ==============================
	
	// アジト状態取得
	// 
	// called by UiAgit.cs
	// 
	// INPUT		: NONE
	// OUTPUT		: NONE
	public static EventHandlerWithArgs HandleReqAgitStatusEvent = null;
	/// <summary>
	/// Private reply slot for agit status.
	/// </summary>
	private static EventHandlerWithArgs HandleResAgitStatusEvent = null;
	
	
	
	
	
	
	// **************************************************
	//
	// メッセージボックス
	//
	// **************************************************
	
	// called by MessageWebMgr.cs
	// INPUT: NONE
	public static EventHandlerWithArgs HandleReqMsgDataEvent		= null;
	/// <summary>
	/// Private reply slot for message data.
	/// </summary>
	private static EventHandlerWithArgs HandleResMsgDataEvent		= null;
	
	
	
	
	// **************************************************
	//
	// フレンド状態取得
	// (=フレンドリスト)
	// **************************************************
	
	// called by FriendListObject.cs
	public static EventHandlerWithArgs HandleReqMyFriendDataEvent	= null;
	/// <summary>
	/// Private reply slot for the friend list.
	/// </summary>
	private static EventHandlerWithArgs HandleResMyFriendDataEvent	= null;
	
	
	
	
	// **************************************************
	//
	// フレンド検索
	//
	// **************************************************
	
	// called by input friend code window
	public static EventHandlerWithArgs HandleReqFindFriendEvent		= null;
	/// <summary>
	/// Private reply slot for friend search.
	/// </summary>
	private static EventHandlerWithArgs HandleResFindFriendEvent	= null;
	
	
	
	
	
	// **************************************************
	//
	// フレンド詳細情報取得
	// API下にあるのでCmbaseがない
	// **************************************************
	
	// called by UiFriendshipDetail.cs
	public static EventHandlerWithArgs HandleReqFriendDataEvent  	= null;
	/// <summary>
	/// Private reply slot for friend details.
	/// </summary>
	private static EventHandlerWithArgs HandleResFriendDataEvent	= null;
	
	
	
	
	
	// **************************************************
	// フレンド申請
	// **************************************************
	
	// called by CmBtRequestFriend.cs
	public static EventHandlerWithArgs HandleReqRequireFriendEvent		= null;
	/// <summary>
	/// The request and reply names differ (Require versus Request), so a search by one name does
	/// not find the other.
	/// </summary>
	public static EventHandlerWithArgs HandleResRequestFriendEvent		= null;
	
	
	
	
	
	
	
	// **************************************************
	//
	// フレンド削除
	//
	// **************************************************
	
	// called by CmBtDeleteFriend.cs
	public static EventHandlerWithArgs HandleReqDeleteFriendEvent	= null;
	/// <summary>
	/// Public pair for deleting a friend.
	/// </summary>
	public static EventHandlerWithArgs HandleResDeleteFriendEvent	= null;
	
	
	
	// **************************************************
	//
	// フレンド感状
	//
	// **************************************************
	
	// called by UiFriendshipDetailWindow.cs
	public static EventHandlerWithArgs HandleSendCommentEvent		= null;
	/// <summary>
	/// The request side is named Send, not Req; the reply slot is public.
	/// </summary>
	public static EventHandlerWithArgs HandleResCommentEvent		= null;
	
	
	
	
	
	
	
	// **************************************************
	//
	// メッセージ削除
	//
	// **************************************************
	
	// called by CmBtMessageDetailSafe.cs
	public static EventHandlerWithArgs HandleDeleteMsgEvent			= null;
	/// <summary>
	/// The delete-message request also has no Req prefix.
	/// </summary>
	public static EventHandlerWithArgs HandleResDeleteMsgEvent		= null;
	
	
	
	
	
	// **************************************************
	//
	// メッセージ削除一斉削除
	//
	// **************************************************
	
	// called by CmBtMessageAllDeleteWindow.cs
	public static EventHandlerWithArgs HandleDeleteAllMsgEvent		= null;
	/// <summary>
	/// Deleting all messages uses its own pair, separate from single deletion.
	/// </summary>
	public static EventHandlerWithArgs HandleResDeleteAllMsgEvent	= null;
	
	
	
	
	
	
	// **************************************************
	//
	// フレンド許可
	//
	// **************************************************
	
	// called by CmBtPermitFriend.cs
	public static EventHandlerWithArgs HandleReqAcceptReqFriendEvent = null;
	/// <summary>
	/// Public pair for accepting a friend request.
	/// </summary>
	public static EventHandlerWithArgs HandleResAcceptReqFriendEvent = null;
	
	
	
	
	
	// **************************************************
	// DNAPVPの戦歴
	// **************************************************
	// 
	// 
	// 呼出し関数		: WEBAPI.REQUESTDATAを受取る処理で以下を行う
	// 								1. on
	// 								2. data::requestDataのdataは、
	// 								3. WebApiQueue.cs
	// API Attribute	: PlayerApiAttribute
	public static EventHandlerWithArgs HandleReqDnaPvpLogEvent		 = null;
	/// <summary>
	/// Private reply slot for the battle log.
	/// </summary>
	private static EventHandlerWithArgs HandleResDnaPvpLogEvent		 = null;
	
	
	
	
	// ==============================
	//
	// ショップ・ガチャ画取得処理
	//
	// ==============================
	
	// called by UiHomeNotification.cs
	// INPUT : @webUrlCategory
	public static EventHandlerWithArgs		HandleReqGetInfoEvent_HomeNotificationUi	 	= null;
	/// <summary>
	/// Each screen gets its own request and reply pair, so a reply meant for the home notification
	/// never reaches the shop screen's handler.
	/// </summary>
	public static EventHandlerWithArgs		HandleResGetInfoEvent_HomeNotificationUi	 	= null;
	
	
	// called by CmShopGacha.cs
	// INPUT	:@webUrlCategory
	public static EventHandlerWithArgs		HandleReqGetInfoEvent_ShopGachaUi				= null;
	/// <summary>
	/// Shop and gacha screen pair, kept apart from the home notification pair above.
	/// </summary>
	public static EventHandlerWithArgs		HandleResGetInfoEvent_ShopGachaUi				= null;
	
	
	
	
	// ************************************
	// ***** revivalWebの有効化表示
	// ************************************
	// INPUT : webUrlCategory
	// OUTPUT : title desctription
	public static EventHandlerWithArgs		HandleReqGetInfoEvent_MissionFailUi 	= null;
	/// <summary>
	/// The mission-fail screen has its own pair.
	/// </summary>
	public static EventHandlerWithArgs		HandleResGetInfoEvent_MissionFailUi 	= null;
	
	
	
	// ************************************
	//
	// ミッションクリアウェブの取得
	//
	// ************************************
	// INPUT : webUrlCategory
	// OUTPUT : title description
	public static EventHandlerWithArgs		HandleReqGetInfoEvent_ConquestMachUi	= null;
	/// <summary>
	/// Pair for the conquest screen.
	/// </summary>
	public static EventHandlerWithArgs		HandleResGetInfoEvent_ConquestMachUi 	= null;
	
	
	
	
	
	
	
	// ************************************
	//
	// パトロールクリアウェブの取得
	// 
	// ************************************
	
	// INPUT  : webUrlCategory
	// OUTPUT : title description
	public static EventHandlerWithArgs		HandleReqGetInfoEvent_TacticsMachUi		= null;
	/// <summary>
	/// Pair for the tactics screen.
	/// </summary>
	public static EventHandlerWithArgs		HandleResGetInfoEvent_TacticsMachUi		= null;
	
	
	
	
	
	
	
	// ************************************
	// 
	// レイドクリアウェブの取得
	// 
	// ************************************
	
	// INPUT : webUrlCategory
	// OUTPUT : title description
	public static EventHandlerWithArgs		HandleReqGetInfoEvent_RaidMachUi 		= null;
	/// <summary>
	/// Pair for the raid screen.
	/// </summary>
	public static EventHandlerWithArgs		HandleResGetInfoEvent_RaidMachUi 		= null;
	
	
	
	
	
	// ************************************
	// 
	// カイジンコメント情報の取得
	// (※＞_＜)　カイジンコメント一覧を取得
	
	// called by CmBtKaizinCommentChange.cs
	// input: @cid, @type
	// 
	// ************************************
	public static EventHandlerWithArgs		HandleReqCommentDataEvent	= null;
	/// <summary>
	/// Private reply slot for comment data.
	/// </summary>
	private static EventHandlerWithArgs 	HandleResCommentDataEvent	= null;
	
	
	// リーダー情報取得
	// called by SetCostomeLeaderAppearance.cs
	// Request : player_id
	public static EventHandlerWithArgs		HandleReqLeaderInfoDataEvent	= null;
	/// <summary>
	/// Private reply slot for leader info.
	/// </summary>
	private static EventHandlerWithArgs		HandleResLeaderInfoDataEvent	= null;
	
	
	
	
	
	
	
	// **************************************************
	//
	//	me3 データ集中ウィンドウ
	//
	// **************************************************
	
	// カレントデッキ取得処理
	// ・当該機能の利用部所
	//		UCD7
	//
	// 詳細　まず、アクションを決める
	//		The method we need to use is HandleReqGetCurDeckEvent method at ClCvEventMgr.cs.It's for request to WebApiAttribute
	//		The method we use to download data from server is HandleResGetCurDeckEvent method at ClCvEventMgr.cs
	// INPUT: void
	public static EventHandlerWithArgs	HandleReqGetCurDeckEvent				= null;
	
	/// <summary>
	/// Public reply slot for the current deck, assigned directly by listeners.
	/// </summary>
	public static EventHandlerWithArgs	HandleResGetCurDeckEvent				= null;
	
	
	
	
	// デッキリスト取得処理
	// 
	// INPUT: void
	public static EventHandlerWithArgs	HandleReqDeckListEvent					= null;
	/// <summary>
	/// Public pair for the deck list.
	/// </summary>
	public static EventHandlerWithArgs	HandleResDeckListEvent					= null;
	
	
	
	
	// カレントデッキ更新
	// called by clQueueMgr.cs
	// request編集
	// INPUT: mixed, handler
	public static EventHandlerWithArgs	HandleReqEditDeckDataEvent				= null;
	/// <summary>
	/// Public pair for deck editing; any code can overwrite the reply field.
	/// </summary>
	public static EventHandlerWithArgs	HandleResEditDeckDataEvent				= null; // 上のフォースがふっ飛んで来るとこ
	
	
	
	
	// カレントデッキ更新(デッキセット・POST処理)
	// 
	// INPUT: viodi
	public static EventHandlerWithArgs	HandleReqSetDeckEvent					= null;
	/// <summary>
	/// Private reply slot for setting the deck.
	/// </summary>
	private static EventHandlerWithArgs	HandleResSetDeckEvent					= null;
	
	
	
	
	// デッキ複製
	public static EventHandlerWithArgs	HandleReqCopyDeckEvent					= null;
	/// <summary>
	/// Public pair for copying a deck.
	/// </summary>
	public static EventHandlerWithArgs	HandleResCopyDeckEvent					= null;
	
	
	
	
	// デッキ削除
	public static EventHandlerWithArgs	HandleReqDeleteDeckEvent				= null;
	/// <summary>
	/// Public pair for deleting a deck.
	/// </summary>
	public static EventHandlerWithArgs	HandleResDeleteDeckEvent				= null;
	
	
	// デッキ名変更
	// Request "for Server"
	public static EventHandlerWithArgs	HandleReqChangeDeckNameEvent			= null;
	/// <summary>
	/// Public pair for renaming a deck.
	/// </summary>
	public static EventHandlerWithArgs	HandleResChangeDeckNameEvent			= null;
	
	
	// 指定デッキ使用処理
	// called by clQueueMgr.cs
	// request handler for server
	// INPUT deck_id
	public static EventHandlerWithArgs	HandleReqUseDeckEvent					= null;
	/// <summary>
	/// Public pair for using a chosen deck.
	/// </summary>
	public static EventHandlerWithArgs	HandleResUseDeckEvent					= null;
	
	
	
	
	
	
	
	// **************************************************
	//
	// 挨拶メッセージ変更
	//
	// **************************************************
	
	// called by BtAgitTopKaizinBack.cs

	public static EventHandlerWithArgs	HandleReqModifyGreetingMsgEvent	= null;
	/// <summary>
	/// Public pair for changing the greeting message.
	/// </summary>
	public static EventHandlerWithArgs	HandleResModifyGreetingMsgEvent	= null;
	
	
	
	
	
	// ==============================
	//
	// カイジン選択モーダル
	//
	// ==============================
	
	// カイジン装着
	// called by CmModalPopAvatarSelectApply.cs
	// INPUT:
	// handler(2015.9.24)
	// @kaizin_card_id #key
	public static EventHandlerWithArgs	HandleReqDnaSetEvent					= null;
	/// <summary>
	/// Public pair for the set used in the selection modal.
	/// </summary>
	public static EventHandlerWithArgs	HandleResDnaSetEvent					= null;
	
	
	
	
	
	
	
	// ==============================
	//
	// わな配置
	//
	// NOTE :
	//
	// ① UI表示の為には個数取得が必要
	// ② 配置する為には個数取得&配置が必要
	// 
	// ==============================
	
	
	// トラップ個数取得
	// called by clQueueMgr.cs
	// request
	// INPUT : REQUESTDATA
	public static EventHandlerWithArgs	HandleReqSetTrapEvent					= null;
	// response
	// CmTmTrapBar.cs
	public static EventHandlerWithArgs	HandleResSetTrapEvent					= null;
	
	
	
	
	// わな配置可能数取得処理UCDC10
	// シングルトンエンドでシングルトンをつなげる
	// called by CmTmTrapBar.cs
	// request
	// INPUT : void
	// OUTPUT : count
	public static EventHandlerWithArgs	HandleReqTrapCountEvent					= null;
	// response
	// CmTmTrapBar.cs
	public static EventHandlerWithArgs	HandleResTrapCountEvent					= null;
	
	
	
	
	
	// **************************************************
	//
	// カイジンカード図鑑画面処理(カイジン原画)
	//
	// **************************************************
	// called by SetKaizinCardCollectionDataModalList.cs
	public static EventHandlerWithArgs	HandleReqKaizinCardCollectionDataEvent	= null;
	/// <summary>
	/// Public pair for the card collection data.
	/// </summary>
	public static EventHandlerWithArgs	HandleResKaizinCardCollectionDataEvent	= null;
	
	
	
	
	
	
	// **************************************************
	//
	// プレゼント機能
	//
	// **************************************************
	
	// プレゼント一覧取得
	// called by MessageGiftMgr.cs
	// REQUEST
	public static EventHandlerWithArgs	HandleReqGetGiftsEvent					= null;
	// answer
	public static EventHandlerWithArgs	HandleResGetGiftsEvent					= null;
	
	
	
	
	// プレゼントを1件受け取る
	// called by MessageGiftMgr.cs
	// request
	// INPUT : prId
	public static EventHandlerWithArgs	HandleReqAcceptGiftEvent				= null;
	// answer
	public static EventHandlerWithArgs	HandleResAcceptGiftEvent				= null;
	
	
	
	
	
	// プレゼントを全部受け取る
	// called by MessageWebMgr.cs
	// request
	public static EventHandlerWithArgs	HandleReqAcceptAllGiftsEvent			= null;
	// answer
	public static EventHandlerWithArgs	HandleResAcceptAllGiftsEvent			= null;
	
	
	
	
	
	
	// ==============================
	//
	// 紹介システム
	//
	// ==============================
	
	// 紹介コードチェック
	// called by CmModalPopPreRegister.cs
	// request
	// INPUT : REQUESTDATA
	public static EventHandlerWithArgs	HandleReqCheckInviteCodeEvent			= null;
	// answer
	public static EventHandlerWithArgs	HandleResCheckInviteCodeEvent			= null;
	

	
	
	
	
	// ==============================
	//
	// 事前登録
	//
	// ==============================
	
	// 事前登録リクエスト
	public static EventHandlerWithArgs	HandleReqPreRegisterCodeEvent			= null;
	// answer
	public static EventHandlerWithArgs	HandleResPreRegisterCodeEvent			= null;
	
	
	
	
	// ==============================
	//
	// 合致確率数値入力
	//
	// ==============================
	//
	// パラメータ
	// 紹介コード
	public static EventHandlerWithArgs	HandleInputCodeEvent					= null;
	
	
	
	
	// **************************************************
	//
	// 紹介報酬受取
	//
	// **************************************************
	// Named RewardCpi
	// called by clQueueMgr.cs
	// request
	// INPUT : REQUESTDATA
	public static EventHandlerWithArgs	HandleReqRewardCpiEvent					= null;
	// answer
	public static EventHandlerWithArgs	HandleResRewardCpiEvent					= null;

	// **************************************************
	//
	// Language Change
	//
	// **************************************************
	// Called by ChangeLanguageWindow
	public static EventHandlerWithArgs	HandleReqChangeLangTypeEvent			= null;
	/// <summary>
	/// Public pair for changing the language type.
	/// </summary>
	public static EventHandlerWithArgs	HandleResChangeLangTypeEvent			= null;

	// **************************************************
	//
	// AccumEvent開始
	//
	// **************************************************

	public static EventHandlerWithArgs	HandleReqAccumEventStatusEvent			= null;
	/// <summary>
	/// Public pair for the accumulation event status.
	/// </summary>
	public static EventHandlerWithArgs	HandleResAccumEventStatusEvent			= null;

	// **************************************************
	//
	// AccumEvent Board
	//
	// **************************************************

	public static EventHandlerWithArgs	HandleReqAccumEventRankingBoardEvent	= null;
	/// <summary>
	/// The accumulation ranking board has its own pair, separate from the status pair above.
	/// </summary>
	public static EventHandlerWithArgs	HandleResAccumEventRankingBoardEvent	= null;



	/// <summary>
	/// 周回数・報酬更新
	/// 演出画面の「↓」押下時に報酬受取命令(AcdBattle.ExitBattle)を飛ばせるかどうか確認するEventHandlerとフラゲ
	/// </summary>
	public static EventHandlerWithArgs	HandleDailyMissionOpenTimesInitEvent	= null;

	// **************************************************
	// Kaizin Card Training System
	// **************************************************
	public static EventHandlerWithArgs	HandleReqTrainingKaizinCardEvent		= null;
	/// <summary>
	/// Public pair for card training.
	/// </summary>
	public static EventHandlerWithArgs	HandleResTrainingKaizinCardEvent		= null;

	// **************************************************
	// Equip Parts Card to Kaizin Card
	// **************************************************
	public static EventHandlerWithArgs	HandleReqEquipPartsToKaizinSockEvent	= null;
	/// <summary>
	/// Public pair for equipping parts to a card socket.
	/// </summary>
	public static EventHandlerWithArgs	HandleResEquipPartsToKaizinSockEvent	= null;

	// **************************************************
	// REQUEST CARD ALBUM DATA
	// **************************************************
	public static EventHandlerWithArgs	HandleReqGetCardAlbumEvent				= null;
	/// <summary>
	/// Public pair for the card album.
	/// </summary>
	public static EventHandlerWithArgs	HandleResGetCardAlbumEvent				= null;

	// **************************************************
	// 20160530 Daily Quest
	// **************************************************
	/// <summary>
	/// Handles the request get daily quest status event.
	/// </summary>
	public static EventHandlerWithArgs HandleReqGetDailyQuestStatusEvent = null;
	/// <summary>
	/// Status and reward each have their own reply slot, so a status reply never reaches the reward
	/// handler.
	/// </summary>
	public static EventHandlerWithArgs HandleResGetDailyQuestStatusEvent = null;
	public static EventHandlerWithArgs HandleReqAcceptDailyQuestRewardEvent = null;
	public static EventHandlerWithArgs HandleResAcceptDailyQuestRewardEvent = null;
	
	// **************************************************
	// Event Quest
	// **************************************************
	public static EventHandlerWithArgs HandleReqGetEventQuestStatusEvent = null;
	/// <summary>
	/// Event quests mirror the daily quest layout: status and reward pairs, all four fields public.
	/// </summary>
	public static EventHandlerWithArgs HandleResGetEventQuestStatusEvent = null;
	public static EventHandlerWithArgs HandleReqAcceptEventQuestRewardEvent = null;
	public static EventHandlerWithArgs HandleResAcceptEventQuestRewardEvent = null;
	
	// **************************************************
	// Achieve Quest
	// **************************************************
	public static EventHandlerWithArgs HandleReqGetAchieveQuestStatusEvent = null;
	/// <summary>
	/// Achievement quests use the same four public fields.
	/// </summary>
	public static EventHandlerWithArgs HandleResGetAchieveQuestStatusEvent = null;
	public static EventHandlerWithArgs HandleReqAcceptAchieveQuestRewardEvent = null;
	public static EventHandlerWithArgs HandleResAcceptAchieveQuestRewardEvent = null;

	/// <summary>
	/// Battle mission slots: enter, continue, reward-again and supporter replies are public, while
	/// exit and retreat replies are private.
	/// </summary>
	public static EventHandlerWithArgs HandleReqEnterBattleMissionEvent = null;
	public static EventHandlerWithArgs HandleResEnterBattleMissionEvent = null;
	public static EventHandlerWithArgs HandleReqExitBattleMissionEvent = null;
	/// <summary>
	/// Private, like the exit reply slots of the other battle types.
	/// </summary>
	private static EventHandlerWithArgs HandleResExitBattleMissionEvent = null;
	public static EventHandlerWithArgs HandleReqRetreatBattleMissionEvent = null;
	/// <summary>
	/// Private retreat reply slot, reachable only through members of ClCvEventMgr.
	/// </summary>
	private static EventHandlerWithArgs HandleResRetreatBattleMissionEvent = null;
	public static EventHandlerWithArgs HandleReqContinueBattleMissionEvent = null;
	public static EventHandlerWithArgs HandleResContinueBattleMissionEvent = null;
	public static EventHandlerWithArgs HandleReqReceiveRewardAgainEvent = null;
	public static EventHandlerWithArgs HandleResReceiveRewardAgainEvent = null;
	public static EventHandlerWithArgs HandleReqSetSupporterEvent = null;
	public static EventHandlerWithArgs HandleResSetSupporterEvent = null;

	
	// ****************************************************
	// Me3 ワールドサーバー移行
	// ****************************************************
	public static EventHandlerWithArgs HandleReqStartWorldServerMigrationEvent	= null;
	/// <summary>
	/// Public pair for starting the server migration.
	/// </summary>
	public static EventHandlerWithArgs HandleResStartWorldServerMigrationEvent	= null;
	
	
	// ************************************************************************************
	// 国選択
	// ************************************************************************************
	public static EventHandlerWithArgs HandleReqSelectCountryEvent = null;
	/// <summary>
	/// Public pair for selecting a country.
	/// </summary>
	public static EventHandlerWithArgs HandleResSelectCountryEvent = null;
}
