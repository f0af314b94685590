using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The view's shared helpers: the common pop-ups and the game server's name.
/// </summary>
public static class ClientViewFunc
{
	private const string SERVER_DOWN_TIME_FORMAT = "yyyy-MM-dd HH:mm";

	/// <summary>
	/// The maintenance notice, with the start and end times in its caption ({0}, {1}). Its button
	/// opens the maintenance page and leaves the notice up; the back key ends the game. isCoreCap
	/// takes the captions from the core captions, which are there before the bundles load.
	/// </summary>
	public static void ActivateServerDownErrorPopUpUi(long beginTime, long endTime, bool isCoreCap, string capId, string url)
	{
		string beginStr = CommonFunc.ConvertServerTimeStampToDateTime(beginTime).ToLocalTime().ToString(SERVER_DOWN_TIME_FORMAT);
		string endStr = CommonFunc.ConvertServerTimeStampToDateTime(endTime).ToLocalTime().ToString(SERVER_DOWN_TIME_FORMAT);

		string cap = isCoreCap ? CoreCapDbMgr.GetCap(capId) : CapDbMgr.GetCap(capId);
		string msg = string.Format(cap, beginStr, endStr);

		List<BtData> btDataList = new List<BtData>();
		btDataList.Add(new BtData("confirm", delegate()
		{
			if (string.IsNullOrEmpty(url) == false)
			{
				Application.OpenURL(url);
			}
		}, true, isCoreCap));

		MsgPopUpUiData uiData = new MsgPopUpUiData(UiId.PopUpUi_ServerDownMsg, msg, btDataList);
		CvEventMgr.SendActivatePopUpEvent(new CvEventMgr.ActivatePopUpEventArgs(uiData));
	}

	/// <summary>
	/// A message with no buttons, shown after those queued before it; it closes on a touch, or by
	/// itself after its delay when isCloseAfterDelayTime is set. cb runs when it closes.
	/// </summary>
	public static void ActivateQueuedSimpleMsgPopUpUi(string msg, CallbackType cb = null, bool isCloseAfterDelayTime = false)
	{
		MsgPopUpUiData uiData = new MsgPopUpUiData(UiId.PopUpUi_Msg, msg, isCloseAfterDelayTime, cb);
		CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(uiData, null));
	}

	/// <summary>
	/// A message with no buttons, shown at once; cb runs when it closes.
	/// </summary>
	public static void ActivateMsgPopUpUi(string msg, MsgPopUpUiType msgPopUpUiType, CallbackType cb = null)
	{
		MsgPopUpUiData uiData = new MsgPopUpUiData(UiId.PopUpUi_Msg, msg, null, msgPopUpUiType, cb);
		CvEventMgr.SendActivatePopUpEvent(new CvEventMgr.ActivatePopUpEventArgs(uiData));
	}

	// A popup shown at once, outside the queue
	public static void ActivatePopUpEvent(PopUpUiData popUpUiData)
	{
		CvEventMgr.SendActivatePopUpEvent(new CvEventMgr.ActivatePopUpEventArgs(popUpUiData));
	}

	/// <summary>
	/// Shakes the phone (a push message, a rare card).
	/// </summary>
	public static void Vibrate()
	{
		Handheld.Vibrate();
	}

	/// <summary>
	/// Why a login failed, by the server's error code (Entity.LoginErrorType); a code without a
	/// caption of its own shows the general one with the code.
	/// </summary>
	public static void ActivateLoginErrorPopUp(int errorCode)
	{
		string msg;
		switch (errorCode)
		{
		case Entity.LoginErrorType.AccountNotFound:
			msg = CapDbMgr.GetCap("login_error_account_not_found");
			break;
		case Entity.LoginErrorType.WrongPassword:
			msg = CapDbMgr.GetCap("login_error_wrong_password");
			break;
		case Entity.LoginErrorType.DeviceNotMatch:
			msg = CapDbMgr.GetCap("device_not_match");
			break;
		default:
			msg = CapDbMgr.GetCap("login_error", errorCode);
			break;
		}
		ActivateQueuedSimpleMsgPopUpUi(msg);
	}

	/// <summary>
	/// The message of a client error code: the caption "error_" and the code's name.
	/// </summary>
	public static void ActivateErrorPopUpUi(ClientErrorCode clientErrorCode)
	{
		ActivateQueuedSimpleMsgPopUpUi(CapDbMgr.GetCap("error_" + clientErrorCode));
	}

	// Too little battle energy for the content (a DNA strike, a ranking battle)
	public static void ActivateNotEnoughBePopUpUi(Entity.ContentType contentType)
	{
		ActivateQueuedSimpleMsgPopUpUi(CapDbMgr.GetCap("not_enough_battle_energy"));
	}

	// The deck costs more than the player's level allows
	public static void ActivateQueuedMsgPopUpUiByExceedDeckCost()
	{
		ActivateQueuedSimpleMsgPopUpUi(CapDbMgr.GetCap("exceed_deck_cost"));
	}

	/// <summary>
	/// This server takes no new accounts (the regional servers, as players move to the world server).
	/// </summary>
	public static void ActivateNotUseServerErrorPopUpUi()
	{
		ActivateQueuedSimpleMsgPopUpUi(CapDbMgr.GetCap("not_use_server"));
	}

	/// <summary>
	/// The game server's name for a nation type; an unknown one is the global server, as its
	/// address is (ClientConstDataMgr).
	/// </summary>
	public static string GetGameServerStr(int nationType)
	{
		string capId = "server_global";
		switch ((NationType_Def)nationType)
		{
		case NationType_Def.Korea:
			capId = "server_korea";
			break;
		case NationType_Def.Japan:
			capId = "server_japan";
			break;
		case NationType_Def.TaiWan:
			capId = "server_taiwan";
			break;
		}
		return CapDbMgr.GetCap(capId);
	}

	/// <summary>
	/// The icon of a kind of reward (RewardTypeDb), with the kind's name; a kind not in the table
	/// gives null for both. The reward's id does not change the icon.
	/// </summary>
	public static string GetRewardIconPath(int rewardType, int rewardId, out string rewardName)
	{
		RewardTypeDbData rewardTypeDbData = RewardTypeDbMgr.Instance.GetRewardTypeDataDb(rewardType);
		if (rewardTypeDbData == null)
		{
			rewardName = null;
			return null;
		}
		rewardName = CapDbMgr.GetCap(rewardTypeDbData.nameCapId);
		return rewardTypeDbData.iconPath;
	}

	// The caption and the slot icon of a card's buff
	public static void GetBuffActionInfo(ActionType actionType, ref string actionCapId, ref string actionBgSpName)
	{
		actionCapId = "buff_action_" + actionType;
		actionBgSpName = "slot_icon_" + actionType;
	}

	// The inventory's orders of kaizin cards. Each breaks ties by the card's number, the newest
	// (highest) first, so that cards equal in the order keep one place.

	public static int CompareKaizinCardByAcquireTime(KaizinCardDataCv a, KaizinCardDataCv b)
	{
		return b._no.CompareTo(a._no);
	}

	public static int CompareKaizinCardByKaizinType(KaizinCardDataCv a, KaizinCardDataCv b)
	{
		return CompareKaizinCardThen(GetKaizinCardDbData(a).kaizinType.CompareTo(GetKaizinCardDbData(b).kaizinType), a, b);
	}

	public static int CompareKaizinCardByLvDesOrder(KaizinCardDataCv a, KaizinCardDataCv b)
	{
		return CompareKaizinCardThen(b.GetCurLv().CompareTo(a.GetCurLv()), a, b);
	}

	public static int CompareKaizinCardByLvAscOrder(KaizinCardDataCv a, KaizinCardDataCv b)
	{
		return CompareKaizinCardThen(a.GetCurLv().CompareTo(b.GetCurLv()), a, b);
	}

	public static int CompareKaizinCardByRarityDesOrder(KaizinCardDataCv a, KaizinCardDataCv b)
	{
		return CompareKaizinCardThen(GetKaizinCardDbData(b).rarityType.CompareTo(GetKaizinCardDbData(a).rarityType), a, b);
	}

	public static int CompareKaizinCardByRarityAscOrder(KaizinCardDataCv a, KaizinCardDataCv b)
	{
		return CompareKaizinCardThen(GetKaizinCardDbData(a).rarityType.CompareTo(GetKaizinCardDbData(b).rarityType), a, b);
	}

	public static int CompareKaizinCardByOffenseDesOrder(KaizinCardDataCv a, KaizinCardDataCv b)
	{
		return CompareKaizinCardThen(b.GetAttackPower().CompareTo(a.GetAttackPower()), a, b);
	}

	// The lowest guts first, as the order's name and caption say
	public static int CompareKaizinCardByGutsAscOrder(KaizinCardDataCv a, KaizinCardDataCv b)
	{
		return CompareKaizinCardThen(a.GetGuts().CompareTo(b.GetGuts()), a, b);
	}

	public static int CompareKaizinCardByCostDesOrder(KaizinCardDataCv a, KaizinCardDataCv b)
	{
		return CompareKaizinCardThen(b._cost.CompareTo(a._cost), a, b);
	}

	// The cards that cannot go (locked, equipped, in a deck) first
	public static int CompareKaizinCardByLock(KaizinCardDataCv a, KaizinCardDataCv b)
	{
		return CompareKaizinCardThen(IsKaizinCardKept(b).CompareTo(IsKaizinCardKept(a)), a, b);
	}

	public static int CompareKaizinCardByBuffActionType(KaizinCardDataCv a, KaizinCardDataCv b)
	{
		KaizinCardDbData dbA = GetKaizinCardDbData(a);
		KaizinCardDbData dbB = GetKaizinCardDbData(b);
		int ret = dbA.buffActionType.CompareTo(dbB.buffActionType);
		if (ret == 0)
		{
			ret = dbB.buffRatio.CompareTo(dbA.buffRatio);
		}
		return CompareKaizinCardThen(ret, a, b);
	}

	private static int CompareKaizinCardThen(int ret, KaizinCardDataCv a, KaizinCardDataCv b)
	{
		return ret != 0 ? ret : CompareKaizinCardByAcquireTime(a, b);
	}

	private static bool IsKaizinCardKept(KaizinCardDataCv card)
	{
		return card._isLock || card._isEquipped || card._isLinkedByDeck;
	}

	// A card missing from the table sorts as a blank row
	private static KaizinCardDbData GetKaizinCardDbData(KaizinCardDataCv card)
	{
		return KaizinCardDbMgr.Instance.GetKaizinCardDbData(card._id) ?? new KaizinCardDbData();
	}

	// The inventory's orders of parts cards; ties go the newest (highest number) first.

	public static int ComparePartsCardByAcquireTime(PartsCardDataCv a, PartsCardDataCv b)
	{
		int ret = b._acquiredTime.CompareTo(a._acquiredTime);
		return ret != 0 ? ret : b._no.CompareTo(a._no);
	}

	public static int ComparePartsCardByOffenseFirst(PartsCardDataCv a, PartsCardDataCv b)
	{
		return ComparePartsCardThen(GetPartsCardDataDb(b).offensePower.CompareTo(GetPartsCardDataDb(a).offensePower), a, b);
	}

	public static int ComparePartsCardByDefenseFirst(PartsCardDataCv a, PartsCardDataCv b)
	{
		return ComparePartsCardThen(GetPartsCardDataDb(b).defensePower.CompareTo(GetPartsCardDataDb(a).defensePower), a, b);
	}

	public static int ComparePartsCardByBcFirst(PartsCardDataCv a, PartsCardDataCv b)
	{
		return ComparePartsCardThen(GetPartsCardDataDb(b).tacticalPoint.CompareTo(GetPartsCardDataDb(a).tacticalPoint), a, b);
	}

	public static int ComparePartsCardByCategory(PartsCardDataCv a, PartsCardDataCv b)
	{
		return ComparePartsCardThen(GetPartsCardDataDb(a).partsCategory.CompareTo(GetPartsCardDataDb(b).partsCategory), a, b);
	}

	private static int ComparePartsCardThen(int ret, PartsCardDataCv a, PartsCardDataCv b)
	{
		return ret != 0 ? ret : ComparePartsCardByAcquireTime(a, b);
	}

	private static PartsCardDataDb GetPartsCardDataDb(PartsCardDataCv card)
	{
		return PartsCardDbMgr.Instance.GetPartsCardDataDb(card._id) ?? new PartsCardDataDb();
	}

	// The invite code's letters (no 0/O, 1/I look-alikes), and the odd number by which the player id is
	// mixed (an odd number: each id below 2^40 has its own code, which its inverse reads back)
	private const string INVITE_CODE_LETTERS = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
	private const long INVITE_CODE_MUL = 0x9e3779b97f;
	private const long INVITE_CODE_MASK = (1L << 40) - 1;

	/// <summary>
	/// The invite code of a player: 8 letters, 5 bits each, of the player id mixed (ids below 2^40).
	/// </summary>
	public static string encodePlayerId(long playerId)
	{
		long value = unchecked(playerId * INVITE_CODE_MUL) & INVITE_CODE_MASK;
		char[] code = new char[8];
		for (int i = code.Length - 1; i >= 0; i--)
		{
			code[i] = INVITE_CODE_LETTERS[(int)(value & 31)];
			value >>= 5;
		}
		return new string(code);
	}

	/// <summary>
	/// The player id of an invite code (encodePlayerId read back), -1 for a code that is none.
	/// </summary>
	public static long decodePlayerId(string code)
	{
		if (code.Length != 8)
		{
			return -1;
		}
		long value = 0;
		foreach (char c in code.ToUpperInvariant())
		{
			int index = INVITE_CODE_LETTERS.IndexOf(c);
			if (index < 0)
			{
				return -1;
			}
			value = (value << 5) | (long)index;
		}
		// The multiplier's inverse modulo 2^40: each Newton step doubles the right low bits (3 at the start)
		long inverse = INVITE_CODE_MUL;
		for (int i = 0; i < 5; i++)
		{
			inverse = unchecked(inverse * (2 - INVITE_CODE_MUL * inverse));
		}
		return unchecked(value * inverse) & INVITE_CODE_MASK;
	}

	/// <summary>
	/// The friend info pop-up of a player (a raider's row), which this program does not hold: the log says so.
	/// </summary>
	public static void ActivateFriendInfoPopUpUiByMsg(long playerId, long msgNo, MsgType msgType)
	{
		Debug.Log("ActivateFriendInfoPopUpUiByMsg: no friend info pop-up for player " + playerId);
	}

	/// <summary>
	/// A group ranking board's order: the higher score first, then the lower ranking.
	/// </summary>
	public static int CompareRankingByRankingBoardItem(Entity.RankingBoardItem a, Entity.RankingBoardItem b)
	{
		int ret = b.score.CompareTo(a.score);
		if (ret == 0)
		{
			ret = a.ranking.CompareTo(b.ranking);
		}
		return ret;
	}
}
