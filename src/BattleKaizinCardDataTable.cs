/*
 * Groups enemy cards into rounds. Each AddEnemyDataList call wraps one list of card data as battle
 * card data and appends it as the next round, so round indexes follow call order. GetRoundCount
 * reports how many rounds were added, and GetBattleKaizinCardDataList reads one round back.
 */
using System;
using System.Collections.Generic;

public class BattleKaizinCardDataTable
{
    private List<List<BattleKaizinCardData>> _battleKaizinCardDataTable;

	public BattleKaizinCardDataTable()
	{
        _battleKaizinCardDataTable = new List<List<BattleKaizinCardData>>();
	}

	public void AddEnemyDataList(List<KaizinCardData> kaizinCardDataList)
	{
        List<BattleKaizinCardData> battleKaizinCardDataList = new List<BattleKaizinCardData>();
		foreach (KaizinCardData kaizinCardData in kaizinCardDataList) {
            battleKaizinCardDataList.Add(new BattleKaizinCardData(kaizinCardData, 1));
		}
        _battleKaizinCardDataTable.Add(battleKaizinCardDataList);
	}

    /// <summary>
    /// Returns null instead of a list when index is at or past the round count.
    /// </summary>
    public List<BattleKaizinCardData> GetBattleKaizinCardDataList(int index)
    {
        List<BattleKaizinCardData> battleKaizinCardDataList = null;
        if (index < _battleKaizinCardDataTable.Count) {
            battleKaizinCardDataList = _battleKaizinCardDataTable[index];
        }
        return battleKaizinCardDataList;
    }

	public int GetRoundCount()
	{
		return _battleKaizinCardDataTable.Count;
	}
}
