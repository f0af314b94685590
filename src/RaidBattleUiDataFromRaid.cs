using System.Collections.Generic;

/// <summary>
/// The raid battle screen's data when a room was joined from the raid scene: the room, as listed and in detail.
/// </summary>
public class RaidBattleUiDataFromRaid : RaidBattleUiData
{
    public RaidBattleUiDataFromRaid(BattleKaizinCardDeckData userBattleKaizinCardDeckData, BattleKaizinCardDeckData opponentBattleKaizinCardDeckData,
        List<ActionCvData> buffCvDataList, int railBattleDbId, RaidRoomSimpleCvData raidRoomSimpleCvData, RaidRoomDetailCvData raidRoomDetailCvData,
        float allOutAttackValue, bool receivedRaidPush)
        : base(userBattleKaizinCardDeckData, opponentBattleKaizinCardDeckData, buffCvDataList, railBattleDbId, allOutAttackValue, receivedRaidPush)
    {
        _raidRoomSimpleCvData = raidRoomSimpleCvData;
        _raidRoomDetailCvData = raidRoomDetailCvData;
    }

    public RaidRoomSimpleCvData _raidRoomSimpleCvData { get; private set; }
    public RaidRoomDetailCvData _raidRoomDetailCvData { get; private set; }
}
