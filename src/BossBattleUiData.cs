/*
 * Boss battle setup: passes decks, buffs and the all-out attack value to the base as
 * BattleType.BossBattle, and keeps the mission id that selects the intro, background and return
 * stage.
 */
using System.Collections.Generic;

public class BossBattleUiData : BattleUiData
{
    public int _missionId;

    public BossBattleUiData(BattleKaizinCardDeckData userBattleKaizinCardDeckData, 
        BattleKaizinCardDeckData opponentBattleKaizinCardDeckData, 
        List<ActionCvData> buffCvDataList, 
        int missionId,
        float allOutAttackValue)
        : base(BattleType.BossBattle, userBattleKaizinCardDeckData, opponentBattleKaizinCardDeckData, buffCvDataList, allOutAttackValue)
    {
        _missionId = missionId;
    }
}
