/// <summary>
/// The view's way into the client logic (ClCvCommonInterface.Instance._clCtrl): the client logic
/// that Client made, and the questions that the screens ask it.
/// </summary>
public class ClientLogicCtrl
{
	// Set when the client logic is made (ClientLogic.Init)
	public ClientLogic _clientLogic = null;

	/// <summary>
	/// The client logic keeps no mission schedule yet, so no daily mission is open.
	/// </summary>
	public bool IsOpenDailyMission()
	{
		return false;
	}

	/// <summary>
	/// The client logic keeps no event schedule yet, so no event battle is open.
	/// </summary>
	public bool IsOpenEventBattleMission()
	{
		return false;
	}

	// The player's leader
	public LeaderDataCv GetLeaderDataCv()
	{
		return _clientLogic._player.GetLeaderDataCv();
	}

	public long GetPlayerId()
	{
		return _clientLogic._accountClData._playerId;
	}

	public int GetInvitedFriendCount()
	{
		return _clientLogic._player._invitedFriendCount;
	}

	/// <summary>
	/// The LiveEventDb row (its banner and art) of the live event of that type.
	/// </summary>
	public int GetLiveEventAssetId(byte liveEventType)
	{
		return LiveEventDbMgr.Instance.GetLiveEventDbIdByType(liveEventType);
	}

	public int GetEc()
	{
		return _clientLogic._player._ec;
	}

	public int GetMoney()
	{
		return _clientLogic._player._money;
	}

	/// <summary>
	/// The client logic keeps no item-shop list yet, so no item-shop event shows.
	/// </summary>
	public bool IsItemShopEvent()
	{
		return false;
	}

	/// <summary>
	/// An EC-shop event runs while a bank product of the last EC list has an event bonus.
	/// </summary>
	public bool IsEcShopEvent()
	{
		return _clientLogic._ecProductList.Exists(p => p.ecEventBonusPercent > 0);
	}

	// The time sale of the last EC list: its end (server timestamp) and the minutes until the next
	public long GetEcTimeSaleEndTime()
	{
		return _clientLogic._ecTimeSaleEndTime;
	}

	public int GetEcTimeSaleTermMin()
	{
		return _clientLogic._ecTimeSaleTermMin;
	}

	/// <summary>
	/// The event tab of the gacha is open while the server runs an event's box gacha (gacha info).
	/// </summary>
	public bool EventGachaEnabled()
	{
		Entity.GachaHomeInfo info = _clientLogic._player._gachaHomeInfo;
		return info != null && info.eventGachaEnabled;
	}

	public int GetConspiracyPoint()
	{
		Entity.GachaHomeInfo info = _clientLogic._player._gachaHomeInfo;
		return info != null ? info.conspiracyPoint : 0;
	}

	public int GetMaxConspiracyPoint()
	{
		Entity.GachaHomeInfo info = _clientLogic._player._gachaHomeInfo;
		return info != null ? info.maxConspiracyPoint : 0;
	}

	/// <summary>
	/// The player's kaizin cards and the room for them, as the gacha info last told them.
	/// </summary>
	public int GetKaizinCardCount()
	{
		Entity.GachaHomeInfo info = _clientLogic._player._gachaHomeInfo;
		return info != null ? info.kaizinCardCount : 0;
	}

	// The multiplier that a live event puts on the card's group; 0 where none raises it.
	public int GetCardMultiplyValue(int kaizinCardDbId)
	{
		KaizinCardDbData kaizinCardDbData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(kaizinCardDbId);
		int atkMul = kaizinCardDbData != null ? _clientLogic._liveEventMgr.GetLimitedPeriodAtkMul(kaizinCardDbData.groupId) : 1;
		return atkMul > 1 ? atkMul : 0;
	}

	public int GetMaxKaizinCardCount()
	{
		Entity.GachaHomeInfo info = _clientLogic._player._gachaHomeInfo;
		return info != null ? info.maxKaizinCardCount : 0;
	}

	/// <summary>
	/// Whether one more kaizin card has room, as far as the client knows the cards (the card list, from the login on);
	/// while it knows no room (no list yet) the server decides (the gift's accept).
	/// </summary>
	public bool CanAddKaizinCardToInventory()
	{
		KaizinCardMgr kaizinCardMgr = _clientLogic._kaizinCardMgr;
		return kaizinCardMgr._maxKaizinCardCount <= 0 || kaizinCardMgr.GetKaizinCardCount() < kaizinCardMgr._maxKaizinCardCount;
	}

	/// <summary>
	/// The client knows no room for parts cards, so the server decides.
	/// </summary>
	public bool CanAddPartsCardToInventory()
	{
		return true;
	}

	public int GetEventGachaEventNo()
	{
		Entity.GachaHomeInfo info = _clientLogic._player._gachaHomeInfo;
		return info != null ? info.eventGachaEventNo : 0;
	}

	// Whether a live event of the type (EventType) runs.
	public bool IsExistEvent(int eventType)
	{
		return _clientLogic._liveEventMgr.IsExistEvent(eventType);
	}

	// The kaizin type that a live event's period buff favours; None while no such event runs.
	public KaizinType GetCurPeriodBuffKaizinType()
	{
		return _clientLogic._liveEventMgr._periodBuffKaizinType;
	}

	// Whether the live event of that number runs; the client knows only the event of the box gacha.
	public bool IsExistEventByNo(int eventNo)
	{
		return eventNo > 0 && eventNo == GetEventGachaEventNo() && EventGachaEnabled();
	}

	public int GetGachaTicket(int gachaId)
	{
		Entity.GachaHomeInfo info = _clientLogic._player._gachaHomeInfo;
		if (info != null && info.gachaTickets != null)
		{
			foreach (Entity.GachaTicket ticket in info.gachaTickets)
			{
				if (ticket.gachaId == gachaId)
				{
					return ticket.count;
				}
			}
		}
		return 0;
	}

	/// <summary>
	/// The box gacha of that id, a blank one (no winners) when the server named none.
	/// </summary>
	public Entity.GachaBoxInfo GetGachaBoxInfo(int gachaId)
	{
		Entity.GachaHomeInfo info = _clientLogic._player._gachaHomeInfo;
		if (info != null && info.gachaBoxInfos != null)
		{
			foreach (Entity.GachaBoxInfo gachaBoxInfo in info.gachaBoxInfos)
			{
				if (gachaBoxInfo.gachaId == gachaId)
				{
					return gachaBoxInfo;
				}
			}
		}
		Entity.GachaBoxInfo blank = new Entity.GachaBoxInfo();
		blank.gachaId = gachaId;
		return blank;
	}

	// The energy that entering the mission at the level takes (MissionScene.GetReqEnergy).
	public int GetReqEnergy(int missionDbId, int missionLv)
	{
		MissionScene missionScene = _clientLogic.GetScene(SceneId.MissionScene) as MissionScene;
		return missionScene.GetReqEnergy(missionDbId, missionLv);
	}

	// Whether the player has cleared the mission at that level (mode).
	public bool IsMissionLvCleared(int missionDbId, int missionLv)
	{
		MissionData missionData = _clientLogic._worldData.GetMissionSvData(missionDbId);
		return missionData != null && missionData._svData.clearedLv >= missionLv;
	}

	// Whether every mission of the area is cleared at some level.
	public bool IsAreaCleared(int areaDbId)
	{
		foreach (MissionDbData missionDbData in MissionDbMgr.Instance.GetMissionDbDataList())
		{
			if (MissionDbMgr.GetAreaDbId(missionDbData.id) == areaDbId && IsMissionLvCleared(missionDbData.id, 0) == false)
			{
				return false;
			}
		}
		return true;
	}

	// Null for an area that the player has not played.
	public AreaData GetAreaData(int areaDbId)
	{
		return _clientLogic._worldData.GetAreaData(areaDbId);
	}

	public int GetCurEnergy()
	{
		return _clientLogic._player._curEnergy;
	}

	public int GetMaxEnergy()
	{
		return _clientLogic._player._maxEnergy;
	}

	// Whether a live event's period buff favours a kaizin type now
	public bool IsPeriodKaizinTypeBuff()
	{
		return GetCurPeriodBuffKaizinType() != KaizinType.None;
	}

	// The daily quest event running now, -1 none
	public int IsDailyQuestEvent()
	{
		return _clientLogic._dailyQuestEvent;
	}

	public string GetEventWebUrl()
	{
		return _clientLogic._eventWebUrl;
	}

	// Null until the player's status has come
	public Entity.AttendCalendar GetAttendCalendar()
	{
		return _clientLogic._player._attendCalendar;
	}

	// The running battle mission (BattleMissionScene): its round, its reward spin's pattern and reward, and its prices
	public int GetCurRoundIndex()
	{
		return GetBattleMissionScene()._curRoundIndex;
	}

	public int GetMaxRoundCount()
	{
		return GetBattleMissionScene()._maxRoundCount;
	}

	public TacticsMachSlotPattern GetBattleMissionRewardTmSlotPattern()
	{
		return GetBattleMissionScene()._rewardTmSlotPattern;
	}

	public void GetBattleMissionRewardList(out System.Collections.Generic.List<Entity.RewardQuantity> rewardList)
	{
		rewardList = GetBattleMissionScene()._battleMissionRewardList;
	}

	public bool IsRewardAgain()
	{
		return GetBattleMissionScene()._isRewardAgain;
	}

	public int GetBattleMissionContinueEc()
	{
		return _clientLogic._battleMissionEnterMgr._continueEc;
	}

	public int GetBattleMissionRewardAgainEc()
	{
		return _clientLogic._battleMissionEnterMgr._rewardAgainEc;
	}

	private BattleMissionScene GetBattleMissionScene()
	{
		return _clientLogic.GetScene(SceneId.BattleMissionScene) as BattleMissionScene;
	}

	public int GetRaidCount()
	{
		return _clientLogic._raidCount;
	}

	// What the deck's cards may cost at the player's level (LevelDb cost); 0 without the row
	public int GetBattleCost()
	{
		LevelDataDb levelDataDb = LevelDbMgr.Instance.GetLevelDataDbByLv(LevelDbMgr.Instance.GetLvByExp(_clientLogic._player._exp));
		return levelDataDb != null ? levelDataDb.cost : 0;
	}

	// Whether the deck's cards cost more than the player's level allows (LevelDb cost)
	public bool IsExceededDeckCost()
	{
		LevelDataDb levelDataDb = LevelDbMgr.Instance.GetLevelDataDbByLv(LevelDbMgr.Instance.GetLvByExp(_clientLogic._player._exp));
		return levelDataDb != null && _clientLogic._kaizinCardMgr.GetTotalLeaderDeckCost() > levelDataDb.cost;
	}
}
