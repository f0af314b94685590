using System.Collections.Generic;

/// <summary>
/// The raid battle screen's data when the raid was met or joined in a mission: the mission.
/// </summary>
public class RaidBattleUiDataFromMission : RaidBattleUiData
{
    public RaidBattleUiDataFromMission(BattleKaizinCardDeckData userBattleKaizinCardDeckData, BattleKaizinCardDeckData opponentBattleKaizinCardDeckData,
        List<ActionCvData> buffCvDataList, int railBattleDbId, int missionId, int missionLv, float allOutAttackValue, bool receivedRaidPush,
        MissionRaidEnterType missionRaidEnterType)
        : base(userBattleKaizinCardDeckData, opponentBattleKaizinCardDeckData, buffCvDataList, railBattleDbId, allOutAttackValue, receivedRaidPush)
    {
        _missionId = missionId;
    }

    public int _missionId { get; private set; }
}
