/*
 * Connects screens through static delegate fields: a sender calls a SendX method, which runs
 * whatever handler the receiving screen last stored in the matching field, and does nothing while
 * that field is null. Because the fields are static, a handler stays registered across screen
 * changes until something overwrites it. Screen moves go to the pop-up manager's handler before
 * the multicast move event. The two store-init pairs keep the requester's callback in a private
 * field so the answer returns to that requester. The nested EventArgs classes carry each event's
 * data, and listeners cast to them.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// The screens' event hub (Cv to Cv): screen moves, pop-ups, the ticker and the root's requests.
/// Each EventHandlerWithArgs field holds one handler that is replaced on assignment; the
/// System.EventHandler events take several subscribers and pass the sender on.
/// </summary>
public static class CvEventMgr
{
	// ************************************
	// 共通処理
	// ************************************

	/// <summary>
	/// A null handler is skipped, so an event with no listener goes nowhere.
	/// </summary>
	public static void CallEventHandler(EventHandlerWithArgs eventHandler, EventArgs eventArgs)
	{
		// A handler receives the bare EventArgs and must cast it to the subclass its sender used;
		// a sender that passed nothing gives it null.
		if(eventHandler != null)
		{
			// Runs synchronously, so the handler has finished by the time the sender method
			// returns.
			eventHandler(eventArgs);
		}
	}


	// ************************************
	// 画面移動
	// ************************************

	public static event EventHandler HandleMoveUiEvent = null;
	/// <summary>
	/// A single handler set by the pop-up manager; unlike HandleMoveUiEvent it is replaced on
	/// assignment and gets no sender.
	/// </summary>
	public static EventHandlerWithArgs HandleMoveUiEventByPopUpUiMgr = null;

	/// <summary>
	/// The pop-up manager hears of the move first and closes what is open, then the root moves.
	/// </summary>
	public static void SendMoveUiEvent(object eventSender, EventArgs eventArgs)
	{
		// If these two calls were swapped, move subscribers would act before the pop-up manager
		// had heard of the move.
		CallEventHandler(HandleMoveUiEventByPopUpUiMgr, eventArgs);

		// Raising a C# event that has no subscribers would throw NullReferenceException, hence the
		// check.
		if(HandleMoveUiEvent != null)
		{
			// Every subscriber runs in turn with the same sender and args; one that throws stops
			// the ones after it.
			HandleMoveUiEvent(eventSender, eventArgs);
		}
	}

	public static EventHandlerWithArgs HandleWebToRootUiEvent = null;

	public static void SendWebToRootUiEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleWebToRootUiEvent, eventArgs);
	}

	public static EventHandlerWithArgs HandleWebToMissionAcquiredItemCalUiEvent = null;

	public static void SendWebToMissionAcquiredItemCalUiEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleWebToMissionAcquiredItemCalUiEvent, eventArgs);
	}

	// The slot machine is to spin by itself or by hand (the mission result sets it to Manual)
	public static EventHandlerWithArgs HandleChangeSlotMachineControlTypeEvent = null;

	/// <summary>
	/// With the default null args, a listener that casts to ChangeSlotMachineControlTypeEventArgs
	/// with as gets null and must check for it.
	/// </summary>
	public static void SendChangeSlotMachineControlTypeEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleChangeSlotMachineControlTypeEvent, eventArgs);
	}


	// ************************************
	// ポップアップ
	// ************************************

	public static EventHandlerWithArgs HandleActivatePopUpEvent = null;

	/// <summary>
	/// The community screen passes ActivatePopUpEventArgs holding the pop-up's data, e.g. its
	/// comment or contact pop-up.
	/// </summary>
	public static void SendActivatePopUpEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleActivatePopUpEvent, eventArgs);
	}

	public static EventHandlerWithArgs HandleActivateQueuedPopUpUiEvent = null;

	/// <summary>
	/// This is a separate field from HandleActivatePopUpEvent, so the direct and queued routes can
	/// be served by different handlers.
	/// </summary>
	public static void SendActivateQueuedPopUpUiEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleActivateQueuedPopUpUiEvent, eventArgs);
	}

	public static EventHandlerWithArgs HandleDeactiveAllPopUpUiEvent = null;

	/// <summary>
	/// Named without the Send prefix, but it works the same as the senders around it.
	/// </summary>
	public static void DeactiveAllPopUpUiEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleDeactiveAllPopUpUiEvent, eventArgs);
	}

	// SceneUiCtrl calls these two directly, while the pop-up manager is registered.
	public static EventHandlerWithArgs HandleActivateSceneConnectingPopUpUiEvent = null;
	public static EventHandlerWithArgs HandleDeactivateSceneConnectingPopUpUiEvent = null;


	// ************************************
	// RootUi
	// ************************************

	public static EventHandlerWithArgs HandleReqPlayerNameEvent = null;
	/// <summary>
	/// The request field is raised by calling it directly; the name comes back through
	/// SendResPlayerNameEvent to whoever set HandleResPlayerNameEvent.
	/// </summary>
	public static EventHandlerWithArgs HandleResPlayerNameEvent = null;

	public static void SendResPlayerNameEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleResPlayerNameEvent, eventArgs);
	}

	/// <summary>
	/// Declared as an event, so outside code can only add or remove subscribers with += and -=, and
	/// only this class can raise it, through SendPushEvent.
	/// </summary>
	public static event EventHandler HandlePushEvent = null;

	// The battle screens' slot machine takes a pull, or no longer (SlotMachActivatedEventArgs)
	public static EventHandlerWithArgs HandleSlotMachActivatedEvent = null;

	/// <summary>
	/// There is no default here, so each caller has to pass an argument.
	/// </summary>
	public static void SendSlotMachActivatedEvent(EventArgs eventArgs)
	{
		CallEventHandler(HandleSlotMachActivatedEvent, eventArgs);
	}

	// A reel of the tactics machine opens or shuts (ActivateReelEventArgs)
	public static EventHandlerWithArgs HandleActivateReelEvent = null;

	public static void SendActivateReelEvent(EventArgs eventArgs)
	{
		CallEventHandler(HandleActivateReelEvent, eventArgs);
	}

	// A boss's deck has died
	public static EventHandlerWithArgs HandleBossDieEvent = null;

	public static void SendBossDieEvent(EventArgs eventArgs)
	{
		CallEventHandler(HandleBossDieEvent, eventArgs);
	}

	// The unread counts have changed (UnreadCountMgr): the badges draw again
	public static EventHandlerWithArgs HandleUpdateUnreadCountEvent = null;

	public static void SendUpdateUnreadCountEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleUpdateUnreadCountEvent, eventArgs);
	}

	// The community screen's message list has come again (ClCvEventMgr.ResMsgDataEventArgs)
	public static EventHandlerWithArgs HandleUpdateCommunitySceneUiEvent = null;

	/// <summary>
	/// The community screen registers this field and also passes the same method as the reply
	/// callback of its message request, so both routes run the same list update.
	/// </summary>
	public static void SendUpdateCommunitySceneUiEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleUpdateCommunitySceneUiEvent, eventArgs);
	}

	/// <summary>
	/// Typed to PushEventArgs, so only a push message can be raised; the sender is passed through
	/// to every subscriber.
	/// </summary>
	public static void SendPushEvent(object sender, PushEventArgs eventArgs)
	{
		if(HandlePushEvent != null)
		{
			// A subscriber that throws stops the ones after it from hearing the push.
			HandlePushEvent(sender, eventArgs);
		}
	}

	public static EventHandlerWithArgs HandleApplicationForegroundEvent = null;

	public static void SendApplicationForegroundEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleApplicationForegroundEvent, eventArgs);
	}

	/// <summary>
	/// Each of these update fields takes one handler only, so if two screens want the same update,
	/// the later registration wins.
	/// </summary>
	public static EventHandlerWithArgs HandleUpdateResourcesBarUiEvent = null;

	public static void SendUpdateResourcesBarUiEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleUpdateResourcesBarUiEvent, eventArgs);
	}

	public static EventHandlerWithArgs HandleShopEmpireBankUiUpdateEvent = null;

	public static void SendShopEmpireBankUiUpdateEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleShopEmpireBankUiUpdateEvent, eventArgs);
	}

	public static EventHandlerWithArgs HandleUpdateSpecialPackHomeIconBtEvent = null;

	public static void SendUpdateSpecialPackHomeIconBtEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleUpdateSpecialPackHomeIconBtEvent, eventArgs);
	}

	// The store's init (AndroidToUnity.ShopInit); its answer goes to the one who asked
	public static EventHandlerWithArgs HandleReqAndroidShopInitEvent = null;
	/// <summary>
	/// Private, so only SendReqAndroidShopInitEvent can choose who hears the answer.
	/// </summary>
	static EventHandlerWithArgs HandleResAndroidShopInitEvent = null;

	public static void SendReqAndroidShopInitEvent(EventArgs eventArgs, EventHandlerWithArgs handleResAndroidShopInitEvent)
	{
		// Stored before the request goes out, so an answer raised during the request call still
		// finds it; a second request before the answer replaces the first requester's callback.
		HandleResAndroidShopInitEvent = handleResAndroidShopInitEvent;
		// With no store handler registered, the request goes nowhere, but the callback is still
		// stored.
		CallEventHandler(HandleReqAndroidShopInitEvent, eventArgs);
	}

	public static void SendResAndroidShopInitEvent(EventArgs eventArgs = null)
	{
		// The stored callback is not cleared, so a later answer with no new request goes to the
		// same requester again.
		CallEventHandler(HandleResAndroidShopInitEvent, eventArgs);
	}

	public class ResAndroidShopInitEventArgs : EventArgs
	{
		/// <summary>
		/// True when the store init succeeded, as told to the requester's callback.
		/// </summary>
		public bool _isSuccess;

		public ResAndroidShopInitEventArgs(bool isSuccess)
		{
			_isSuccess = isSuccess;
		}
	}

	// The iOS store's init (RalratiaiOSListener.ShopInit); its answer goes to the one who asked
	public static EventHandlerWithArgs HandleReqIosShopInitEvent = null;
	static EventHandlerWithArgs HandleResIosShopInitEvent = null;

	public static void SendReqIosShopInitEvent(EventArgs eventArgs, EventHandlerWithArgs handleResIosShopInitEvent)
	{
		// Same one-requester scheme as the Android pair: the latest request's callback receives
		// the answer.
		HandleResIosShopInitEvent = handleResIosShopInitEvent;
		CallEventHandler(HandleReqIosShopInitEvent, eventArgs);
	}

	public static void SendResIosShopInitEvent(EventArgs eventArgs = null)
	{
		// As with the Android answer, the stored callback stays after use.
		CallEventHandler(HandleResIosShopInitEvent, eventArgs);
	}

	public class ResIosShopInitEventArgs : EventArgs
	{
		public bool _isSuccess;

		public ResIosShopInitEventArgs(bool isSuccess)
		{
			_isSuccess = isSuccess;
		}
	}

	public static EventHandlerWithArgs HandleChangeLangTypeEvent = null;

	public static void SendChangeLangTypeEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleChangeLangTypeEvent, eventArgs);
	}

	public static EventHandlerWithArgs HandleAutoControlAccelTimeEvent = null;
	/// <summary>
	/// These two are raised by calling the fields directly, for example through CallEventHandler.
	/// </summary>
	public static EventHandlerWithArgs HandleSleepModeOffEvent = null;


	// ************************************
	// ワールドサーバー
	// ************************************

	public static EventHandlerWithArgs HandleWorldServerOverlapNameEvent = null;

	public static void SendWorldServerOverlapNameEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleWorldServerOverlapNameEvent, eventArgs);
	}


	// ************************************
	// その他
	// ************************************

	public static EventHandlerWithArgs HandleUpdateTickerUiEvent = null;

	public static void SendUpdateTickerUiEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleUpdateTickerUiEvent, eventArgs);
	}

	public static EventHandlerWithArgs HandleUpdateHiramekiTicketEvent = null;

	public static void SendUpdateHiramekiTicketEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleUpdateHiramekiTicketEvent, eventArgs);
	}

	// The mission screen shows its coins again (after a revival)
	public static EventHandlerWithArgs HandleUpdateMissionUiEvent = null;

	public static void SendUpdateMissionUiEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleUpdateMissionUiEvent, eventArgs);
	}

	public static EventHandlerWithArgs HandleUpdateTopMenuUiEvent = null;

	public static void SendUpdateTopMenuUiEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleUpdateTopMenuUiEvent, eventArgs);
	}

	public static void SendActivateSceneConnectingPopUpUiEvent(EventArgs eventArgs = null)
	{
		// Goes through the same field that SceneUiCtrl calls directly, so both paths reach one
		// handler.
		CallEventHandler(HandleActivateSceneConnectingPopUpUiEvent, eventArgs);
	}

	public static void SendDeactivateSceneConnectingPopUpUiEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleDeactivateSceneConnectingPopUpUiEvent, eventArgs);
	}


	// ************************************
	// 所持品
	// ************************************

	public static EventHandlerWithArgs HandleClickKaizinCardThumbUiEvent = null;

	public static void SendClickKaizinCardThumbUiEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleClickKaizinCardThumbUiEvent, eventArgs);
	}

	// The deck editor's rows: the row's place in its list (ClickKaizinCardItemUiEventArgs)
	public static EventHandlerWithArgs HandleClickEquippedKaizinCardItemUiEvent = null;

	/// <summary>
	/// Builds the args itself, so a listener can cast to ClickKaizinCardItemUiEventArgs without a
	/// null check.
	/// </summary>
	public static void SendClickEquippedKaizinCardItemUiEvent(int index)
	{
		CallEventHandler(HandleClickEquippedKaizinCardItemUiEvent, new ClickKaizinCardItemUiEventArgs(index));
	}

	public static EventHandlerWithArgs HandleClickUnequippedKaizinCardItemUiEvent = null;

	/// <summary>
	/// Uses the same args class as the equipped list; which field is raised tells the listener
	/// which list the index is in.
	/// </summary>
	public static void SendClickUnequippedKaizinCardItemUiEvent(int index)
	{
		CallEventHandler(HandleClickUnequippedKaizinCardItemUiEvent, new ClickKaizinCardItemUiEventArgs(index));
	}

	public static EventHandlerWithArgs HandleSetCheckedSellCardEvent = null;

	public static void SendSetCheckedSellCardEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleSetCheckedSellCardEvent, eventArgs);
	}

	// The thumbnail that was just checked past the cap takes its check back.
	public static EventHandlerWithArgs HandleResCheckFailSellCardEvent = null;

	public static void SendResCheckFailSellCardEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleResCheckFailSellCardEvent, eventArgs);
	}

	public static EventHandlerWithArgs HandleClickPartsCardThumbUiEvent = null;

	public static void SendClickPartsCardThumbUiEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleClickPartsCardThumbUiEvent, eventArgs);
	}

	public static EventHandlerWithArgs HandleSetCheckedSellPartsEvent = null;

	public static void SendSetCheckedSellPartsEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleSetCheckedSellPartsEvent, eventArgs);
	}

	public static EventHandlerWithArgs HandleResCheckFailSellPartsEvent = null;

	public static void SendResCheckFailSellPartsEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleResCheckFailSellPartsEvent, eventArgs);
	}


	// ************************************
	// ミッション
	// ************************************

	public static EventHandlerWithArgs HandleMoveMissionSelectChildUiEvent = null;

	public static void SendMoveMissionSelectChildUiEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleMoveMissionSelectChildUiEvent, eventArgs);
	}

	public static EventHandlerWithArgs HandleClickMissionFailUiConfirmBtEvent = null;

	public static void SendClickMissionFailUiConfirmBtEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleClickMissionFailUiConfirmBtEvent, eventArgs);
	}

	// The client logic's own event (ClCvEventMgr)
	public static void SendConsumeEnergyEvent(EventArgs eventArgs = null)
	{
		ClCvEventMgr.SendConsumeEnergyEvent(eventArgs);
	}

	public static EventHandlerWithArgs HandleMaximumModeComboSfxEvent = null;

	public static void SendMaximumModeComboSfxEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleMaximumModeComboSfxEvent, eventArgs);
	}

	public static EventHandlerWithArgs HandleStartBgSfxEvent = null;

	public static void SendStartBgSfxEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleStartBgSfxEvent, eventArgs);
	}

	public static EventHandlerWithArgs HandleEffectSoundPlayEvent = null;

	public static void SendEffectSoundPlayEvent(EventArgs eventArgs = null)
	{
		CallEventHandler(HandleEffectSoundPlayEvent, eventArgs);
	}


	// ************************************
	// EventArgs
	// ************************************

	public class MoveUiEventArgs : EventArgs
	{
		public UiId _uiId;
		public IUiData _uiData;
		/// <summary>
		/// Carried as is for the receiver; its type is whatever sender and receiver agree on.
		/// </summary>
		public object _userData;

		/// <summary>
		/// Both extra fields default to null, as in the community screen's move to HomeUi.
		/// </summary>
		public MoveUiEventArgs(UiId uiId, IUiData uiData = null, object userData = null)
		{
			_uiId = uiId;
			_uiData = uiData;
			_userData = userData;
		}
	}

	public class WebToRootUiEventArgs : EventArgs
	{
		public UiId _targetMoveUiId;

		public WebToRootUiEventArgs(UiId targetMoveUiId)
		{
			_targetMoveUiId = targetMoveUiId;
		}
	}

	public class WebToMissionAcquiredItemCalUiEventArgs : EventArgs
	{
		public UiId _targetMoveUiId;

		public WebToMissionAcquiredItemCalUiEventArgs(UiId targetMoveUiId)
		{
			_targetMoveUiId = targetMoveUiId;
		}
	}

	public class ChangeSlotMachineControlTypeEventArgs : EventArgs
	{
		public SlotMachControlType _slotMachControlType;

		public ChangeSlotMachineControlTypeEventArgs(SlotMachControlType slotMachControlType)
		{
			_slotMachControlType = slotMachControlType;
		}
	}

	public class ActivatePopUpEventArgs : EventArgs
	{
		public PopUpUiData _popUpUiData;

		public ActivatePopUpEventArgs(PopUpUiData popUpUiData)
		{
			// The pop-up's data class also picks which pop-up opens, e.g. ContactPopUpUiData built
			// with its UiId.
			_popUpUiData = popUpUiData;
		}
	}

	public class SlotMachActivatedEventArgs : EventArgs
	{
		public bool _isActivated;

		public SlotMachActivatedEventArgs(bool isActivated)
		{
			_isActivated = isActivated;
		}
	}

	public class ActivateReelEventArgs : EventArgs
	{
		/// <summary>
		/// Names which reel of the battle slot is meant; _isActive gives its new state.
		/// </summary>
		public int _battleSlotIndex;
		public bool _isActive;

		public ActivateReelEventArgs(int battleSlotIndex, bool isActive)
		{
			_battleSlotIndex = battleSlotIndex;
			_isActive = isActive;
		}
	}

	public class ActivateQueuedPopUpUiEventArgs : EventArgs
	{
		public PopUpUiData _uiData;
		/// <summary>
		/// Carried as is beside the pop-up's data, for whoever handles the queued pop-up.
		/// </summary>
		public object _userData;

		public ActivateQueuedPopUpUiEventArgs(PopUpUiData uiData, object userData = null)
		{
			_uiData = uiData;
			_userData = userData;
		}
	}

	public class ResPlayerNameEventArgs : EventArgs
	{
		public string _playerName;

		public ResPlayerNameEventArgs(string playerName)
		{
			_playerName = playerName;
		}
	}

	public class PushEventArgs : EventArgs
	{
		// The kinds of push (Entity.PushMessage.type) that the iOS listener tells apart
		public enum EnumType
		{
			/// <summary>
			/// Explicit values fix the int of each member, so reordering the members would not
			/// change what a number means.
			/// </summary>
			NONE = 0,
			ACT = 1,
			SPECIAL_PACK = 2,
		}

		/// <summary>
		/// The raw push text; this class does not parse it into EnumType.
		/// </summary>
		public string _pushMsg;

		public PushEventArgs(string pushMsg)
		{
			_pushMsg = pushMsg;
		}
	}

	public class AutoControlAccelTimeEventArgs : EventArgs
	{
		public bool _isAccel;

		public AutoControlAccelTimeEventArgs(bool isAccel)
		{
			_isAccel = isAccel;
		}
	}

	public class SleepModeOffEventArgs : EventArgs
	{
		public bool _isSleepModeOff;

		public SleepModeOffEventArgs(bool isSleepModeOff)
		{
			_isSleepModeOff = isSleepModeOff;
		}
	}

	public class WorldServerOverlapNameEventArgs : EventArgs
	{
		public string _accountName;
		public string _leaderName;
		public string _password;
		public bool _forced;

		public WorldServerOverlapNameEventArgs(string accountName, string leaderName, string password, bool forced)
		{
			_accountName = accountName;
			_leaderName = leaderName;
			// Holds the password string exactly as the sender gave it; this class does not change
			// it.
			_password = password;
			_forced = forced;
		}
	}

	public class ClickKaizinCardThumbUiEventArgs : EventArgs
	{
		public KaizinCardDataCv _kaizinCardDataCv;

		public ClickKaizinCardThumbUiEventArgs(KaizinCardDataCv kaizinCardDataCv)
		{
			_kaizinCardDataCv = kaizinCardDataCv;
		}
	}

	public class ClickKaizinCardItemUiEventArgs : EventArgs
	{
		/// <summary>
		/// The row's place in its list; which field is raised, not this class, tells which list.
		/// </summary>
		public int _index;

		public ClickKaizinCardItemUiEventArgs(int index)
		{
			_index = index;
		}
	}

	public class ClickPartsCardThumbUiEventArgs : EventArgs
	{
		public PartsCardDataCv _partsCardDataCv;

		public ClickPartsCardThumbUiEventArgs(PartsCardDataCv partsCardDataCv)
		{
			_partsCardDataCv = partsCardDataCv;
		}
	}

	public class SetCheckedSellPartsEventArgs : EventArgs
	{
		public bool _isChecked;
		public int _index;

		public SetCheckedSellPartsEventArgs(bool isChecked, int index)
		{
			_isChecked = isChecked;
			_index = index;
		}
	}

	/// <summary>
	/// Same fields as SetCheckedSellPartsEventArgs but a separate type, so card and parts listeners
	/// each get their own class to cast to.
	/// </summary>
	public class SetCheckedSellCardEventArgs : EventArgs
	{
		public bool _isChecked;
		public int _index;

		public SetCheckedSellCardEventArgs(bool isChecked, int index)
		{
			_isChecked = isChecked;
			_index = index;
		}
	}

	public class UpdateTickerUiEventArgs : EventArgs
	{
		public UiId _uiId;
		/// <summary>
		/// The strings handed to the ticker of the screen named by _uiId.
		/// </summary>
		public List<string> _serverTickerStrList;

		public UpdateTickerUiEventArgs(UiId uiId, List<string> serverTickerStrList)
		{
			_uiId = uiId;
			_serverTickerStrList = serverTickerStrList;
		}
	}

	public class MoveMissionSelectChildUiEventArgs : EventArgs
	{
		public UiId _uiId;
		/// <summary>
		/// Optional data for the child screen; null when the mover gives none.
		/// </summary>
		public IUiData _uiData;

		public MoveMissionSelectChildUiEventArgs(UiId uiId, IUiData uiData = null)
		{
			_uiId = uiId;
			_uiData = uiData;
		}
	}

	public class MaximumModeComboSfxEventArgs : EventArgs
	{
		/// <summary>
		/// The combo count handed to the sound's listener.
		/// </summary>
		public int _comboCount;

		public MaximumModeComboSfxEventArgs(int comboCount)
		{
			_comboCount = comboCount;
		}
	}

	public class StartBgSfxEventArgs : EventArgs
	{
		/// <summary>
		/// The background sound, named by a string.
		/// </summary>
		public string _sfxName;

		public StartBgSfxEventArgs(string sfxName)
		{
			_sfxName = sfxName;
		}
	}

	public class EffectSoundPlayEventArgs : EventArgs
	{
		/// <summary>
		/// Names the sound by a numeric id, unlike StartBgSfxEventArgs, which names its sound by
		/// string.
		/// </summary>
		public int _gameSfxDbId;

		public EffectSoundPlayEventArgs(int gameSfxDbId)
		{
			_gameSfxDbId = gameSfxDbId;
		}
	}
}
