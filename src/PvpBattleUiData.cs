using System.Collections.Generic;

/// <summary>
/// The data that a PvP battle screen opens with: the PvP kind, the target, whether the user was trapped and the experience gained.
/// </summary>
public class PvpBattleUiData : BattleUiData
{
    public PvpBattleUiData(PvpBattleType pvpBattleType, BattleKaizinCardDeckData userBattleKaizinCardDeckData,
        BattleKaizinCardDeckData opponentBattleKaizinCardDeckData, List<ActionCvData> buffCvDataList,
        PvpTargetDetailData pvpTargetDetailData, bool entrapped, int deltaExp, float allOutAttackValue)
        : base(BattleType.PvpBattle, userBattleKaizinCardDeckData, opponentBattleKaizinCardDeckData, buffCvDataList, allOutAttackValue)
    {
        _pvpBattleType = pvpBattleType;
        _pvpTargetDetailData = pvpTargetDetailData;
        _entrapped = entrapped;
        _deltaExp = deltaExp;
    }

    public PvpBattleType _pvpBattleType { get; private set; }
    public PvpTargetDetailData _pvpTargetDetailData { get; private set; }
    public bool _entrapped { get; private set; }
    public int _deltaExp { get; private set; }
}
