using System.Collections.Generic;

/// <summary>
/// A row of the mission table (MissionDb).
/// </summary>
public class MissionDbData
{
	public int id;
	public int bossHeroEnemyId;
	public List<int> conquestValueList = new List<int>();   // the conquest value that clears the mission, by mission level
	public int reqEnergy;                                   // the energy that entering (or reviving in) it takes
	public int reqCoin;                                     // the coins it starts with, and a revival gives
	public int cmSlotPatternGrpId;
	public int dropSlotPatternDbId;
	public MissionType missionType;                         // a Boss mission is its stage's boss battle (bossHeroEnemyId)                         // the card pattern (CmSlotPatternDb) whose draw a won ACD battle gives
	public int rewardMoney;                                 // a spin's money and exp
	public int rewardExp;
	public int repeatCount;                                 // the clears that give clearItem, on the last
	public List<int> clearItem = new List<int>();
	public List<int> clearMoneyList = new List<int>();      // by mission level, as the following lists
	public List<int> coinPerSpinList = new List<int>();
	public List<int> exchangeRateList = new List<int>();    // money for a coin left at the end
	public List<long> cardEventIdList = new List<long>();   // MissionEventDb draws of the kaizin card patterns
	public List<long> partsEventIdList = new List<long>();  // MissionEventDb draws of the parts card patterns
	public List<long> enemyEventIdList = new List<long>();  // MissionEventDb draws of the ACD battles' enemies
	public long dnaEventId;                                 // MissionEventDb draw of the conquest events' DNA codes
	public int raidConquestValue;                           // the conquest value where its raid boss is met (0 none)
	// A battle mission's rounds, each a MissionEventDb draw of its enemies, and its BattleMissionInfoDb row (-1 none)
	public List<int> battleMissionEnemyEventIdList = new List<int>();
	public int battleMissionInfoDbId = -1;
	public string nameCapId = string.Empty;
	public int missionBgId;                                 // its battles' background (MissionBgDb)

	public int GetCoinPerSpin(int missionLv)
	{
		return coinPerSpinList[missionLv];
	}

	public int GetCalcExchangeRate(int missionLv)
	{
		return exchangeRateList[missionLv];
	}

	// The draw of the level for the pattern's kind of card.
	public long GetCardEventId(int missionLv, int slotPatternId)
	{
		CmSlotPatternDataDb pattern = CmSlotPatternDbMgr.Instance.GetCmSlotPatternDataDb(cmSlotPatternGrpId, slotPatternId);
		if(pattern != null && pattern.eventType == MissionEventType.PartsCardReward) {
			return partsEventIdList[missionLv];
		}
		return cardEventIdList[missionLv];
	}

	public long GetEnemyEventId(int missionLv, int slotPatternId)
	{
		return enemyEventIdList[missionLv];
	}

	public void GetEnemyEventIdListForBattleMission(out List<int> enemyEventIdList)
	{
		enemyEventIdList = battleMissionEnemyEventIdList;
	}

	public int GetConquestValue(int missionLv)
	{
		return conquestValueList[missionLv];
	}
}
