using System.Collections.Generic;

/// <summary>
/// The data that a raid battle screen opens with; the screens entered from a mission or from the raid list derive from it.
/// </summary>
public class RaidBattleUiData : BattleUiData
{
    public RaidBattleUiData(BattleKaizinCardDeckData userBattleKaizinCardDeckData, BattleKaizinCardDeckData opponentBattleKaizinCardDeckData,
        List<ActionCvData> buffCvDataList, int railBattleDbId, float allOutAttackValue, bool receivedRaidPush)
        : base(BattleType.RaidBattle, userBattleKaizinCardDeckData, opponentBattleKaizinCardDeckData, buffCvDataList, allOutAttackValue)
    {
        _railBattleDbId = railBattleDbId;
        _receivedRaidPush = receivedRaidPush;
    }

    public int _railBattleDbId { get; private set; }
    public bool _receivedRaidPush { get; private set; }
}
