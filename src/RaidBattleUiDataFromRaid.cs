using System.Collections.Generic;

/// <summary>
/// The raid battle screen's data when a room was joined from the raid scene.
/// </summary>
public class RaidBattleUiDataFromRaid : RaidBattleUiData
{
    public RaidBattleUiDataFromRaid(BattleKaizinCardDeckData userBattleKaizinCardDeckData, BattleKaizinCardDeckData opponentBattleKaizinCardDeckData,
        List<ActionCvData> buffCvDataList, int railBattleDbId, RaidRoomSimpleCvData raidRoomSimpleCvData, RaidRoomDetailCvData raidRoomDetailCvData,
        float allOutAttackValue, bool receivedRaidPush)
        : base(userBattleKaizinCardDeckData, opponentBattleKaizinCardDeckData, buffCvDataList, railBattleDbId, allOutAttackValue, receivedRaidPush)
    {
    }
}
