using System.Collections.Generic;

/// <summary>
/// The raid battle screen's data when the raid was met or joined in a mission: the mission, its level and how the
/// raid was entered.
/// </summary>
public class RaidBattleUiDataFromMission : RaidBattleUiData
{
    public RaidBattleUiDataFromMission(BattleKaizinCardDeckData userBattleKaizinCardDeckData, BattleKaizinCardDeckData opponentBattleKaizinCardDeckData,
        List<ActionCvData> buffCvDataList, int railBattleDbId, int missionId, int missionLv, float allOutAttackValue, bool receivedRaidPush,
        MissionRaidEnterType missionRaidEnterType)
        : base(userBattleKaizinCardDeckData, opponentBattleKaizinCardDeckData, buffCvDataList, railBattleDbId, allOutAttackValue, receivedRaidPush)
    {
        _missionId = missionId;
        _missionLv = missionLv;
        _missionRaidEnterType = missionRaidEnterType;
    }

    public int _missionId { get; private set; }
    public int _missionLv { get; private set; }
    public MissionRaidEnterType _missionRaidEnterType { get; private set; }
}
