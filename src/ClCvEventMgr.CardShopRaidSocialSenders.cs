/*
 * Relays request and response events between callers and handlers through static delegate fields.
 * Most request senders first store the caller's callback in a response slot, then invoke the
 * request handler with the arguments. The matching response sender later invokes whatever callback
 * sits in that slot, so the two sides meet only through this shared static state. A slot holds one
 * delegate, and the latest stored callback is the one that gets the response. Callbacks are stored
 * in three ways: kept when the new one is null, passed by reference to SetEventHandler, or
 * assigned outright.
 */
using UnityEngine;
using System;

public partial class ClCvEventMgr 
{	
	/// <summary>
	/// Stores resHandler as the callback only when it is non-null. A null argument keeps the
	/// callback an earlier caller stored, so the coming response reaches that older callback. The
	/// callback is stored before the request handler runs, so a request handler that answers within
	/// the same call already reaches the new callback.
	/// </summary>
	public static void SendSearchEvolveMaterialsEvent( EventHandlerWithArgs resHandler, EventArgs eventArgs = null )
	{
		if( resHandler != null )
		{
			_handleResSearchEvolveMaterialsEvent = resHandler;
		}

		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleSearchEvolveMaterialsEvent, eventArgs );
	}

	/// <summary>
	/// Hands the search result to the callback stored by SendSearchEvolveMaterialsEvent. Nothing
	/// here clears the slot, so any later response also reaches that same callback until another
	/// non-null one replaces it.
	/// </summary>
	public static void SendResSearchEvolveMaterialsEvent( System.EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( _handleResSearchEvolveMaterialsEvent, eventArgs );
	}

	/// <summary>
	/// The evolve request takes no callback. Its answer goes out through
	/// SendResEvolveKaizinCardEvent to the fixed HandleResEvolveKaizinCardEvent field, which
	/// whatever listens must set elsewhere.
	/// </summary>
	public static void SendReqEvolveKaizinCardEvent( System.EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqEvolveKaizinCardEvent, eventArgs );
	}
	
	public static void SendResEvolveKaizinCardEvent( System.EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResEvolveKaizinCardEvent, eventArgs );
	}
	
	/// <summary>
	/// Unlike the evolve-materials search, this takes the arguments first and the handler second.
	/// It passes the response slot to SetEventHandler by ref, so that helper can replace the stored
	/// delegate in place before the request goes out.
	/// </summary>
	public static void SendReqSearchExtendLvMaterialsEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResSearchExtendLvMaterialsEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqSearchExtendLvMaterialsEvent, eventArgs );
	}
	
	/// <summary>
	/// Delivers the extend-level material list to the callback that
	/// SendReqSearchExtendLvMaterialsEvent placed in the slot.
	/// </summary>
	public static void SendResSearchExtendLvMaterialsEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResSearchExtendLvMaterialsEvent, eventArgs );
	}

	/// <summary>
	/// The extend-level request carries no callback. Its result goes through
	/// SendResExtendLvKaizinCardEvent to a handler field that is set outside these methods.
	/// </summary>
	public static void SendReqExtendLvKaizinCardEvent( System.EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqExtendLvKaizinCardEvent, eventArgs );
	}
	
	public static void SendResExtendLvKaizinCardEvent( System.EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResExtendLvKaizinCardEvent, eventArgs );
	}
	
	/// <summary>
	/// Skill enhancement works as a plain pair: the request and response senders each forward their
	/// arguments to a fixed handler field, and nothing is registered per call.
	/// </summary>
	public static void SendReqEnhanceKaizinSkillEvent( System.EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqEnhanceKaizinSkillEvent, eventArgs );
	}
	
	public static void SendResEnhanceKaizinSkillEvent( System.EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResEnhanceKaizinSkillEvent, eventArgs );
	}

	/// <summary>
	/// Energy consumption has no response sender among these methods. It only forwards its
	/// arguments to HandleConsumeEnergyEvent.
	/// </summary>
	public static void SendConsumeEnergyEvent( System.EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleConsumeEnergyEvent, eventArgs );
	}

	/// <summary>
	/// A null callback keeps the previous shop-list callback in the slot. For example, if screen A
	/// registers, and screen B then requests with null, the list still returns to A.
	/// </summary>
	public static void SendReqShopItemListEvent( EventHandlerWithArgs handleResShopItemListEvent, System.EventArgs eventArgs = null)
	{
		if( handleResShopItemListEvent != null )
		{
			_handleResShopItemListEvent = handleResShopItemListEvent;
		}

		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqShopItemListEvent, eventArgs );
	}

	/// <summary>
	/// eventArgs has no default here, so the caller has to pass the result object explicitly, even
	/// if it is null.
	/// </summary>
	public static void SendResShopItemListEvent( System.EventArgs eventArgs)
	{
		ClCvEventMgr.CallEventHandler( _handleResShopItemListEvent, eventArgs );
	}

	/// <summary>
	/// Same null-keeping registration as the shop list, but in its own slot. The shop list and this
	/// list can therefore wait for their answers at the same time without overwriting each other's
	/// callback.
	/// </summary>
	public static void SendReqEcItemListEvent( EventHandlerWithArgs handleResEcItemListEvent, System.EventArgs eventArgs = null )
	{
		if( handleResEcItemListEvent != null )
		{
			_handleResEcItemListEvent = handleResEcItemListEvent;
		}

		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqEcItemListEvent, eventArgs);
	}

	public static void SendResEcItemListEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( _handleResEcItemListEvent, eventArgs );
	}
	
	/// <summary>
	/// The purchase callback goes straight into the HandleResBuyShopItemEvent field, which is
	/// reachable as ClCvEventMgr.HandleResBuyShopItemEvent, rather than into an underscore field. A
	/// null resEventHandler leaves the last purchase callback in place.
	/// </summary>
	public static void SendBuyShopItemEvent( EventHandlerWithArgs resEventHandler, System.EventArgs eventArgs = null )
	{
		if( resEventHandler != null )
		{
			ClCvEventMgr.HandleResBuyShopItemEvent = resEventHandler;
		}

		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleBuyShopItemEvent, eventArgs );
	}
	
	public static void SendResBuyShopItemEvent( System.EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResBuyShopItemEvent, eventArgs );
	}

	/// <summary>
	/// Registers the callback through SetEventHandler before invoking the request handler. A
	/// request handler that replies synchronously therefore already sees the new callback.
	/// </summary>
	public static void SendReqCheckBuyMyCardEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResCheckBuyMyCardEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqCheckBuyMyCardEvent, eventArgs );
	}

	public static void SendResCheckBuyMyCardEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResCheckBuyMyCardEvent, eventArgs );
	}

	/// <summary>
	/// This normal request and the serial request below both write the same
	/// _handleResConspiracyGachaEvent slot. For example, a serial request with callback A followed
	/// by a normal request with callback B sends every later SendResConspiracyGachaEvent to B.
	/// </summary>
	public static void SendReqConspiracyGachaEvent( EventHandlerWithArgs handleResConspiracyGachaEvent, System.EventArgs eventArgs = null )
	{
		if( handleResConspiracyGachaEvent != null )
		{
			_handleResConspiracyGachaEvent = handleResConspiracyGachaEvent;
		}

		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqConspiracyGachaEvent, eventArgs );
	}

	/// <summary>
	/// Differs from SendReqConspiracyGachaEvent only in which request handler it invokes. The
	/// response path and the callback slot are shared.
	/// </summary>
	public static void SendReqSerialConspiracyGachaEvent( EventHandlerWithArgs handleResConspiracyGachaEvent, System.EventArgs eventArgs = null )
	{
		if( handleResConspiracyGachaEvent != null )
		{
			_handleResConspiracyGachaEvent = handleResConspiracyGachaEvent;
		}


		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqSerialConspiracyGachaEvent, eventArgs );
	}

	/// <summary>
	/// The only response sender for both conspiracy gacha requests. It cannot tell which request it
	/// answers, so it calls whichever callback was stored last.
	/// </summary>
	public static void SendResConspiracyGachaEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( _handleResConspiracyGachaEvent, eventArgs );
	}

	/// <summary>
	/// Normal and serial play-gacha requests share HandleResPlayGachaEvent as their callback slot,
	/// and they store into it through SetEventHandler.
	/// </summary>
	public static void SendReqPlayGachaEvent( EventHandlerWithArgs resHandler, EventArgs eventArgs = null )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResPlayGachaEvent, resHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqPlayGachaEvent, eventArgs );
	}

	/// <summary>
	/// Serial counterpart of SendReqPlayGachaEvent: it invokes HandleReqSerialPlayGachaEvent
	/// instead, but the answer still comes back through SendResPlayGachaEvent.
	/// </summary>
	public static void SendReqSerialPlayGachaEvent( EventHandlerWithArgs resHandler, EventArgs eventArgs = null )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResPlayGachaEvent, resHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqSerialPlayGachaEvent, eventArgs );
	}

	/// <summary>
	/// Answers both play-gacha request kinds with the one stored callback.
	/// </summary>
	public static void SendResPlayGachaEvent( EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResPlayGachaEvent, eventArgs );
	}

	/// <summary>
	/// eventArgs has no default value. A null handler keeps the box-reset callback stored by an
	/// earlier call.
	/// </summary>
	public static void SendReqBoxGachaResetEvent( EventHandlerWithArgs handleResBoxGachaResetEvent, EventArgs eventArgs )
	{
		if( handleResBoxGachaResetEvent != null )
		{
			_handleResBoxGachaResetEvent = handleResBoxGachaResetEvent;
		}

		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqBoxGachaResetEvent, eventArgs );
	}

	public static void SendResBoxGachaResetEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( _handleResBoxGachaResetEvent, eventArgs );
	}

	/// <summary>
	/// Null-keeping registration into _handleResNormalItemListEvent. The request arguments default
	/// to null when the caller has nothing to send.
	/// </summary>
	public static void SendReqNormalItemListEvent( EventHandlerWithArgs eventHandler, EventArgs eventArgs = null )
	{
		if( eventHandler != null )
		{
			_handleResNormalItemListEvent = eventHandler;
		}

		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqNormalItemListEvent, eventArgs );
	}

	public static void SendResNormalItemListEvent( EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( _handleResNormalItemListEvent, eventArgs );
	}

	/// <summary>
	/// Stores a non-null callback in the HandleResOwnedRaidEvent field itself, so code that reads
	/// or sets that field elsewhere sees the same delegate.
	/// </summary>
	public static void SendReqOwnedRaidEvent( EventHandlerWithArgs eventHandler, EventArgs eventArgs = null)
	{
		if( eventHandler != null )
		{
			ClCvEventMgr.HandleResOwnedRaidEvent = eventHandler;
		}

		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqOwnedRaidEvent, eventArgs );
	}

	public static void SendResOwnedRaidEvent( EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResOwnedRaidEvent, eventArgs );
	}
	
	/// <summary>
	/// Selling carries no per-call callback. The answer is delivered by SendResSellItemEvent to
	/// HandleResSellItemEvent, which is set elsewhere.
	/// </summary>
	public static void SendSellItemEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleSellItemEvent, eventArgs );
	}
	
	public static void SendResSellItemEvent( EventArgs eventArgs = null)
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResSellItemEvent, eventArgs );
	}
	
	/// <summary>
	/// Forwards the lock request to HandleLockItemEvent. Its answer goes through
	/// SendResLockItemEvent to a fixed handler field.
	/// </summary>
	public static void SendLcokItemEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleLockItemEvent, eventArgs );
	}
	
	public static void SendResLockItemEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResLockItemEvent, eventArgs );
	}

	/// <summary>
	/// Stores resHandler through SetEventHandler, then fires the inventory-extension request with
	/// the given arguments.
	/// </summary>
	public static void SendReqExtendInven( EventArgs eventArgs, EventHandlerWithArgs resHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResExtendInven, resHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqExtendInven, eventArgs );
	}

	/// <summary>
	/// Takes no parameters and always passes null. The stored callback learns only that the
	/// extension finished, with no result object.
	/// </summary>
	public static void SendResExtendInven()
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResExtendInven, null );
	}

	/// <summary>
	/// The request goes out with null arguments, so the request handler gets no payload. Only the
	/// callback is supplied by the caller.
	/// </summary>
	public static void SendReqInvenExtensionInfo( EventHandlerWithArgs resHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResInvenExtensionInfo, resHandler  );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqInvenExtensionInfo, null  );
	}

	/// <summary>
	/// Unlike SendResExtendInven, this forwards a result object to the callback registered by
	/// SendReqInvenExtensionInfo.
	/// </summary>
	public static void SendResInvenExtensionInfo( EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResInvenExtensionInfo, eventArgs  );
	}
	
	/// <summary>
	/// Breaking down an item is a plain forwarded pair with no callback registration. Both
	/// arguments are optional.
	/// </summary>
	public static void SendReqBreakDownItemEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqBreakDownItemEvent, eventArgs );
	}
	
	public static void SendResBreakDownItemEvent( EventArgs eventArgs = null)
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResBreakDownItemEvent, eventArgs );
	}

	/// <summary>
	/// Raid data follows the SetEventHandler pattern: the callback slot is updated first, then the
	/// request handler is invoked.
	/// </summary>
	public static void SendReqRaidDataEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResRaidDataEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqRaidDataEvent, eventArgs );
	}

	public static void SendResRaidDataEvent( EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResRaidDataEvent, eventArgs );
	}
	
	/// <summary>
	/// Entering a raid room registers its own callback slot, so a pending raid-data response is not
	/// redirected.
	/// </summary>
	public static void SendReqEnterRaidRoomEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResEnterRaidRoomEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqEnterRaidRoomEvent, eventArgs );
	}

	public static void SendResEnterRaidRoomEvent( EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResEnterRaidRoomEvent, eventArgs );
	}

	/// <summary>
	/// Same register-then-request order as the other raid calls, using the
	/// HandleResEventRaidBattleCvDataEvent slot.
	/// </summary>
	public static void SendReqEventRaidBattleCvDataEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResEventRaidBattleCvDataEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqEventRaidBattleCvDataEvent, eventArgs );
	}
	
	public static void SendResEventRaidBattleCvDataEvent( EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResEventRaidBattleCvDataEvent, eventArgs );
	}
	
	/// <summary>
	/// The single-reward request and the all-reward request below register no callback. Both are
	/// answered by SendResGetRaidRewardEvent through the one fixed HandleResGetRaidRewardEvent
	/// field.
	/// </summary>
	public static void SendReqGetRaidRewardEvent( EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqGetRaidRewardEvent, eventArgs );
	}
	
	/// <summary>
	/// eventArgs defaults to null here, so the all-reward request can be sent without arguments.
	/// </summary>
	public static void SendReqGetAllRaidRewardEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqGetAllRaidRewardEvent, eventArgs );
	}
	
	/// <summary>
	/// Serves both reward requests. Whatever sets HandleResGetRaidRewardEvent gets every reward
	/// answer.
	/// </summary>
	public static void SendResGetRaidRewardEvent( EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResGetRaidRewardEvent, eventArgs );
	}
	
	/// <summary>
	/// Keeps the previous exit callback when eventHandler is null, writing straight to the
	/// HandleResExitEventRaidBattleEvent field otherwise.
	/// </summary>
	public static void SendReqExitEventRaidBattleEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		if( eventHandler != null )
		{
			ClCvEventMgr.HandleResExitEventRaidBattleEvent = eventHandler;
		}

		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqExitEventRaidBattleEvent, eventArgs );
	}

	public static void SendResExitEventRaidBattleEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResExitEventRaidBattleEvent, eventArgs );
	}

	/// <summary>
	/// Find-raid registers through SetEventHandler. Its response sender lets the result arguments
	/// be omitted.
	/// </summary>
	public static void SendReqFindRaidEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResFindRaidEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqFindRaidEvent, eventArgs );
	}
	
	public static void SendResFindRaidEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResFindRaidEvent, eventArgs );
	}
	
	/// <summary>
	/// Raid log follows the same register-then-request pattern, using its own slot.
	/// </summary>
	public static void SendReqRaidLogEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResRaidLogEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqRaidLogEvent, eventArgs );
	}
	
	public static void SendResRaidLogEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResRaidLogEvent, eventArgs );
	}
	
	/// <summary>
	/// The comment-list request registers no callback. Its answer goes to
	/// HandleResRaidCommentListEvent through SendResRaidCommentListEvent.
	/// </summary>
	public static void SendReqRaidCommentListEvent( EventArgs eventArgs )
	{
		CallEventHandler( ClCvEventMgr.HandleReqRaidCommentListEvent, eventArgs );
	}
	
	public static void SendResRaidCommentListEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResRaidCommentListEvent, eventArgs );
	}
	
	/// <summary>
	/// Posting a raid comment has its own callback slot, separate from the comment list and from
	/// SendSendCommentEvent.
	/// </summary>
	public static void SendReqRaidCommentEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResRaidCommentEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqRaidCommentEvent, eventArgs );
	}
	
	public static void SendResRaidCommentEvent( EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResRaidCommentEvent, eventArgs );
	}
	
	/// <summary>
	/// Ranking requests store their callback in HandleResRaidRankingEvent before the request goes
	/// out.
	/// </summary>
	public static void SendReqRaidRankingEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResRaidRankingEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqRaidRankingEvent, eventArgs );
	}
	
	public static void SendResRaidRankingEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResRaidRankingEvent, eventArgs );
	}
	
	/// <summary>
	/// Agit status uses the standard SetEventHandler registration followed by the request call.
	/// </summary>
	public static void SendReqAgitStatusEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResAgitStatusEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqAgitStatusEvent, eventArgs );
	}
	
	public static void SendResAgitStatusEvent( EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResAgitStatusEvent, eventArgs );
	}
	
	/// <summary>
	/// Message data registers a callback, then sends. The reply comes back through
	/// SendResMsgDataEvent.
	/// </summary>
	public static void SendReqMsgDataEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResMsgDataEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqMsgDataEvent, eventArgs );
	}
	
	public static void SendResMsgDataEvent( EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResMsgDataEvent, eventArgs );
	}
	
	/// <summary>
	/// The own friend list and the lookups below each keep a separate callback slot, so they can be
	/// pending at the same time.
	/// </summary>
	public static void SendReqMyFriendDataEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResMyFriendDataEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqMyFriendDataEvent, eventArgs );
	}
	
	public static void SendResMyFriendDataEvent( EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResMyFriendDataEvent, eventArgs );
	}
	
	/// <summary>
	/// Friend search registers through SetEventHandler and then invokes HandleReqFindFriendEvent.
	/// </summary>
	public static void SendReqFindFriendEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResFindFriendEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqFindFriendEvent, eventArgs );
	}
	
	public static void SendResFindFriendEvent( EventArgs eventArgs)
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResFindFriendEvent, eventArgs );
	}
	
	/// <summary>
	/// Single-friend data has its own slot, distinct from the own-friend-list slot above.
	/// </summary>
	public static void SendReqFriendDataEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResFriendDataEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqFriendDataEvent, eventArgs );
	}
	
	public static void SendResFriendDataEvent( EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResFriendDataEvent, eventArgs );
	}
	
	/// <summary>
	/// The handler is optional and defaults to null, and it is still passed to SetEventHandler. The
	/// request goes to HandleReqRequireFriendEvent, while the answer returns through
	/// HandleResRequestFriendEvent.
	/// </summary>
	public static void SendReqRequestFriendEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler = null )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResRequestFriendEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqRequireFriendEvent, eventArgs );
	}
	
	public static void SendResRequestFriendEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResRequestFriendEvent, eventArgs );
	}
	
	/// <summary>
	/// Friend deletion registers its callback, then fires the request. The response arguments may
	/// be omitted.
	/// </summary>
	public static void SendReqDeleteFriendEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResDeleteFriendEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqDeleteFriendEvent, eventArgs );
	}
	
	public static void SendResDeleteFriendEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResDeleteFriendEvent, eventArgs );
	}
	
	/// <summary>
	/// Assigns callbackHandler outright with no null check. Passing null therefore clears the
	/// stored comment callback instead of keeping the previous one. The reply arrives through
	/// SendResCommentEvent.
	/// </summary>
	public static void SendSendCommentEvent( EventArgs eventArgs, EventHandlerWithArgs callbackHandler )
	{
		ClCvEventMgr.HandleResCommentEvent = callbackHandler;
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleSendCommentEvent, eventArgs );
	}
	
	public static void SendResCommentEvent( EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResCommentEvent, eventArgs );
	}
	
	/// <summary>
	/// The request goes to HandleDeleteMsgEvent, whose name has no Req prefix. The callback slot is
	/// still HandleResDeleteMsgEvent.
	/// </summary>
	public static void SendReqDeleteMsgEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResDeleteMsgEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleDeleteMsgEvent, eventArgs );
	}
	
	public static void SendResDeleteMsgEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResDeleteMsgEvent, eventArgs );
	}
	
	/// <summary>
	/// Deleting all messages uses a slot separate from single-message deletion, so each keeps its
	/// own callback.
	/// </summary>
	public static void SendReqDeleteAllMsgEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResDeleteAllMsgEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleDeleteAllMsgEvent, eventArgs );
	}
	
	public static void SendResDeleteAllMsgEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResDeleteAllMsgEvent, eventArgs );
	}
	
	/// <summary>
	/// Accepting a friend request registers a callback through SetEventHandler, then invokes the
	/// request handler.
	/// </summary>
	public static void SendReqAcceptReqFriendEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResAcceptReqFriendEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqAcceptReqFriendEvent, eventArgs );
	}
	
	public static void SendResAcceptReqFriendEvent( EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResAcceptReqFriendEvent, eventArgs );
	}
	
	/// <summary>
	/// The DNA PvP log uses the standard register-then-request pattern.
	/// </summary>
	public static void SendReqDnaPvpLogEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResDnaPvpLogEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqDnaPvpLogEvent, eventArgs );
	}
	
	public static void SendResDnaPvpLogEvent( EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResDnaPvpLogEvent, eventArgs );
	}

	/// <summary>
	/// Stores eventHandler even when it is null, which drops any earlier callback. It then invokes
	/// the request handler directly, with a null check, instead of through CallEventHandler. If no
	/// request handler is set, nothing is sent, but the callback stays stored.
	/// </summary>
	public static void SendReqGetInfoEvent_HomeNotificationUi( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.HandleResGetInfoEvent_HomeNotificationUi = eventHandler;
		
		if( ClCvEventMgr.HandleReqGetInfoEvent_HomeNotificationUi != null )
			ClCvEventMgr.HandleReqGetInfoEvent_HomeNotificationUi( eventArgs );
	}
	
	/// <summary>
	/// Skips the call when the slot is empty. A response after a null registration is therefore
	/// silently dropped.
	/// </summary>
	public static void SendResGetInfoEvent_HomeNotificationUi( EventArgs eventArgs )
	{
		if( ClCvEventMgr.HandleResGetInfoEvent_HomeNotificationUi != null )
			ClCvEventMgr.HandleResGetInfoEvent_HomeNotificationUi( eventArgs );
	}

	/// <summary>
	/// The callback is stored only when a request handler exists. With no request handler, the
	/// method does nothing at all: the old callback stays in place and eventHandler is never
	/// called.
	/// </summary>
	public static void SendReqGetInfoEvent_ShopGachaUi( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		if( ClCvEventMgr.HandleReqGetInfoEvent_ShopGachaUi != null )
		{
			ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResGetInfoEvent_ShopGachaUi, eventHandler );
			ClCvEventMgr.HandleReqGetInfoEvent_ShopGachaUi( eventArgs );
		}
	}
	
	/// <summary>
	/// Calls the shop-gacha UI callback only when one is stored. Otherwise the response is dropped.
	/// </summary>
	public static void SendResGetInfoEvent_ShopGachaUi( EventArgs eventArgs )
	{
		if( ClCvEventMgr.HandleResGetInfoEvent_ShopGachaUi != null )
			ClCvEventMgr.HandleResGetInfoEvent_ShopGachaUi( eventArgs );
	}

	/// <summary>
	/// The request takes no arguments, and null is passed to the request handler. The callback is
	/// stored unconditionally, as in the home-notification pair.
	/// </summary>
	public static void SendReqGetInfoEvent_MissionFailUi( EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.HandleResGetInfoEvent_MissionFailUi = eventHandler;
		
		if( ClCvEventMgr.HandleReqGetInfoEvent_MissionFailUi != null )
			ClCvEventMgr.HandleReqGetInfoEvent_MissionFailUi( null );
	}
	
	public static void SendResGetInfoEvent_MissionFailUi( EventArgs eventArgs )
	{
		if( ClCvEventMgr.HandleResGetInfoEvent_MissionFailUi != null )
			ClCvEventMgr.HandleResGetInfoEvent_MissionFailUi( eventArgs );
	}

	/// <summary>
	/// Same shape as the mission-fail request: overwrite the callback, then invoke the request
	/// handler with null if it is set.
	/// </summary>
	public static void SendReqGetInfoEvent_ConquestMachUi( EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.HandleResGetInfoEvent_ConquestMachUi = eventHandler;
		
		if( ClCvEventMgr.HandleReqGetInfoEvent_ConquestMachUi != null )
			ClCvEventMgr.HandleReqGetInfoEvent_ConquestMachUi( null );
	}
	
	public static void SendResGetInfoEvent_ConquestMachUi( EventArgs eventArgs )
	{
		if( ClCvEventMgr.HandleResGetInfoEvent_ConquestMachUi != null )
			ClCvEventMgr.HandleResGetInfoEvent_ConquestMachUi( eventArgs );
	}

	/// <summary>
	/// Tactics UI info follows the same unconditional-store, null-argument request pattern.
	/// </summary>
	public static void SendReqGetInfoEvent_TacticsMachUi( EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.HandleResGetInfoEvent_TacticsMachUi = eventHandler;
		
		if( ClCvEventMgr.HandleReqGetInfoEvent_TacticsMachUi != null )
			ClCvEventMgr.HandleReqGetInfoEvent_TacticsMachUi( null );
	}
	
	public static void SendResGetInfoEvent_TacticsMachUi( EventArgs eventArgs )
	{
		if( ClCvEventMgr.HandleResGetInfoEvent_TacticsMachUi != null )
			ClCvEventMgr.HandleResGetInfoEvent_TacticsMachUi( eventArgs );
	}

	/// <summary>
	/// Raid UI info uses the same pattern, in its own pair of request and response fields.
	/// </summary>
	public static void SendReqGetInfoEvent_RaidMachUi( EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.HandleResGetInfoEvent_RaidMachUi = eventHandler;
		
		if( ClCvEventMgr.HandleReqGetInfoEvent_RaidMachUi != null )
			ClCvEventMgr.HandleReqGetInfoEvent_RaidMachUi( null );
	}
	
	/// <summary>
	/// A null-guarded direct call, so a response with no stored callback has no effect.
	/// </summary>
	public static void SendResGetInfoEvent_RaidMachUi( EventArgs eventArgs )
	{
		if( ClCvEventMgr.HandleResGetInfoEvent_RaidMachUi != null )
			ClCvEventMgr.HandleResGetInfoEvent_RaidMachUi( eventArgs );
	}

	/// <summary>
	/// Comment data registers through SetEventHandler, keeping it apart from the direct-assignment
	/// SendSendCommentEvent slot.
	/// </summary>
	public static void SendReqCommentDataEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResCommentDataEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqCommentDataEvent, eventArgs );
	}
	
	public static void SendResCommentDataEvent( EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResCommentDataEvent, eventArgs );
	}

	/// <summary>
	/// Leader info uses the standard register-then-request order.
	/// </summary>
	public static void SendReqLeaderInfoDataEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResLeaderInfoDataEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqLeaderInfoDataEvent, eventArgs );
	}
	
	public static void SendResLeaderInfoDataEvent( EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResLeaderInfoDataEvent, eventArgs );
	}

	/// <summary>
	/// The matching response sender is named SendResGetCurDeckEventEvent, and it reads the same
	/// HandleResGetCurDeckEvent slot.
	/// </summary>
	public static void SendReqGetCurDeckEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResGetCurDeckEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqGetCurDeckEvent, eventArgs );
	}
	
	public static void SendResGetCurDeckEventEvent( EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResGetCurDeckEvent, eventArgs );
	}

	/// <summary>
	/// Deck list registration. Its response sender is SendResDeckListEventEvent.
	/// </summary>
	public static void SendReqDeckListEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResDeckListEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqDeckListEvent, eventArgs );
	}
	
	public static void SendResDeckListEventEvent( EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResDeckListEvent, eventArgs );
	}
	
	/// <summary>
	/// Each deck operation from here on (edit, set, copy, delete, rename, use) keeps its own
	/// callback slot. Overlapping operations of different kinds therefore do not redirect each
	/// other's answers.
	/// </summary>
	public static void SendReqEditDeckDataEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResEditDeckDataEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqEditDeckDataEvent, eventArgs );
	}
	
	public static void SendResEditDeckDataEvent( EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResEditDeckDataEvent, eventArgs );
	}
	
	/// <summary>
	/// The set-deck response allows omitted arguments, so the callback may be called with null.
	/// </summary>
	public static void SendReqSetDeckEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResSetDeckEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqSetDeckEvent, eventArgs );
	}
	
	public static void SendResSetDeckEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResSetDeckEvent, eventArgs );
	}
	
	/// <summary>
	/// Copy-deck registers through SetEventHandler before invoking the request handler.
	/// </summary>
	public static void SendReqCopyDeckEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResCopyDeckEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqCopyDeckEvent, eventArgs );
	}
	
	public static void SendResCopyDeckEvent( EventArgs eventArgs )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResCopyDeckEvent, eventArgs );
	}
	
	/// <summary>
	/// Delete-deck registration. Its response may carry null arguments.
	/// </summary>
	public static void SendReqDeleteDeckEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResDeleteDeckEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqDeleteDeckEvent, eventArgs );
	}
	
	public static void SendResDeleteDeckEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResDeleteDeckEvent, eventArgs );
	}
	
	/// <summary>
	/// Rename requests store their callback in HandleResChangeDeckNameEvent first.
	/// </summary>
	public static void SendReqChangeDeckNameEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResChangeDeckNameEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqChangeDeckNameEvent, eventArgs );
	}
	
	public static void SendResChangeDeckNameEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResChangeDeckNameEvent, eventArgs );
	}
	
	/// <summary>
	/// Use-deck follows the same register-then-request order.
	/// </summary>
	public static void SendReqUseDeckEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResUseDeckEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqUseDeckEvent, eventArgs );
	}
	
	public static void SendResUseDeckEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResUseDeckEvent, eventArgs );
	}
	
	/// <summary>
	/// Greeting message edits register a callback, then fire the request.
	/// </summary>
	public static void SendReqModifyGreetingMsgEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResModifyGreetingMsgEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqModifyGreetingMsgEvent, eventArgs );
	}
	
	public static void SendResModifyGreetingMsgEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResModifyGreetingMsgEvent, eventArgs );
	}
	
	/// <summary>
	/// DNA set uses the standard SetEventHandler pattern.
	/// </summary>
	public static void SendReqDnaSetEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResDnaSetEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqDnaSetEvent, eventArgs );
	}
	
	public static void SendResDnaSetEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResDnaSetEvent, eventArgs );
	}
	
	/// <summary>
	/// Setting a trap and counting traps use separate slots, so the two requests can be pending at
	/// the same time.
	/// </summary>
	public static void SendReqSetTrapEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResSetTrapEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqSetTrapEvent, eventArgs );
	}
	
	public static void SendResSetTrapEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResSetTrapEvent, eventArgs );
	}
	
	public static void SendReqTrapCountEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResTrapCountEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqTrapCountEvent, eventArgs );
	}
	
	public static void SendResTrapCountEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResTrapCountEvent, eventArgs );
	}	
	
	/// <summary>
	/// Card collection data registers through SetEventHandler, then requests.
	/// </summary>
	public static void SendReqKaizinCardCollectionDataEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResKaizinCardCollectionDataEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqKaizinCardCollectionDataEvent, eventArgs );
	}

	public static void SendResKaizinCardCollectionDataEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResKaizinCardCollectionDataEvent, eventArgs );
	}
	
	/// <summary>
	/// The gift list, single accept and accept-all each have their own callback slot.
	/// </summary>
	public static void SendReqGetGiftsEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResGetGiftsEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqGetGiftsEvent, eventArgs );
	}

	public static void SendResGetGiftsEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResGetGiftsEvent, eventArgs );
	}
	
	public static void SendReqAcceptGiftEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResAcceptGiftEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqAcceptGiftEvent, eventArgs );
	}
	
	public static void SendResAcceptGiftEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResAcceptGiftEvent, eventArgs );
	}
	
	/// <summary>
	/// Accept-all does not share a slot with single-gift acceptance, so its answer reaches only its
	/// own callback.
	/// </summary>
	public static void SendReqAcceptAllGiftsEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResAcceptAllGiftsEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqAcceptAllGiftsEvent, eventArgs );
	}
	
	public static void SendResAcceptAllGiftsEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResAcceptAllGiftsEvent, eventArgs );
	}
	
	/// <summary>
	/// Invite-code checks register the callback, then invoke HandleReqCheckInviteCodeEvent. The
	/// response arguments may be omitted.
	/// </summary>
	public static void SendReqCheckInviteCodeEvent( EventArgs eventArgs, EventHandlerWithArgs eventHandler )
	{
		ClCvEventMgr.SetEventHandler( ref ClCvEventMgr.HandleResCheckInviteCodeEvent, eventHandler );
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleReqCheckInviteCodeEvent, eventArgs );
	}
	
	public static void SendResCheckInviteCodeEvent( EventArgs eventArgs = null )
	{
		ClCvEventMgr.CallEventHandler( ClCvEventMgr.HandleResCheckInviteCodeEvent, eventArgs );
	}
}
