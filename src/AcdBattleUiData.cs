/*
 * Carries the mission battle's setup to AcdBattleUiCtrl: both decks, the buffs and the all-out
 * attack value go to the base with BattleType.AcdBattle, and this class keeps the mission id, the
 * level and two flags.
 */
using System.Collections.Generic;

public class AcdBattleUiData : BattleUiData {
    public int _missionId;
    public int _missionLv;
    public bool _isSavedBattle;

    public AcdBattleUiData( BattleKaizinCardDeckData userBattleKaizinCardDeckData, 
                            BattleKaizinCardDeckData opponentBattleKaizinCardDeckData, 
                            List<ActionCvData> buffCvDataList, 
                            int missionId,
                            int missionLv,
                            float allOutAttackValue, 
                            bool receivedRaidPush,
                            bool isSavedBattle = false
        ) 
        : base( BattleType.AcdBattle, userBattleKaizinCardDeckData, opponentBattleKaizinCardDeckData , buffCvDataList, allOutAttackValue ) 
    {
        _missionId = missionId;
        _missionLv = missionLv;
        _receivedRaidPush = receivedRaidPush;
        // When true, the controller starts the battle without the preparation step; defaults to
        // false.
        _isSavedBattle = isSavedBattle;
    }

    /// <summary>
    /// Changed only through UpdateRecivedRaidPush.
    /// </summary>
    public bool _receivedRaidPush { get; private set; }

    public void UpdateRecivedRaidPush( bool receivedRaidPush ) {
        _receivedRaidPush = receivedRaidPush;
    }

}
