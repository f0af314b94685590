using System.Collections.Generic;

/// <summary>
/// What is saved of a mission in progress so that it can be resumed: coins, cards, the maximum mode and a pending ACD battle.
/// </summary>
public class InGameSaveData
{
    public long _coin;
    public List<int> _kaizinCardIdList;
    public List<int> _partsCardIdList;
    public long _cmResultCoin;
    public long _cmPaneltyCoin;
    public bool _isMaximumMode;
    public int _maximumModeComboCount;
    public List<int> _maximumModeSlotPatternIdList;
    public long _maximumModeCoin;
    public List<int> _maximumModeKaizinCardDbIdList;
    public List<int> _maximumModePartsCardDbIdList;
    public bool _isAcdBattle;
    public int _cmSlotPatternDbId;
    public List<BattleKaizinCardData> _opponentBattleKaizinCardDataList;
    // The mission, its level, conquest value, spins, slot mode and DNA codes gained (MissionScene)
    public int _missionId = -1;
    public int _missionLv;
    public int _conquestValue;
    public int _accSpinCount;
    public SmModeType _smModeType;
    public List<int> _dnaCodeDbIdList;
}
