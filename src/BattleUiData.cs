/*
 * Holds the values a battle screen opens with. The constructor sets every property but the control
 * type, and the buff list it keeps is its own copy, so later changes to the caller's list do not
 * reach it.
 */
using System.Collections.Generic;

/// <summary>
/// The data that a battle screen opens with: both decks, the deck buffs, the all-out attack gauge and the control type.
/// </summary>
public class BattleUiData : IUiData
{
    public BattleUiData(BattleType battleType, BattleKaizinCardDeckData userBattleKaizinCardDeckData,
        BattleKaizinCardDeckData opponentBattleKaizinCardDeckData, List<ActionCvData> buffCvDataList, float allOutAttackValue)
    {
        _battleType = battleType;
        _userBattleKaizinCardDeckData = userBattleKaizinCardDeckData;
        _opponentBattleKaizinCardDeckData = opponentBattleKaizinCardDeckData;
        // A null buff list gives an empty list, not null, so readers can loop over _buffCvDataList
        // without a null check.
        _buffCvDataList = new List<ActionCvData>();
        if (buffCvDataList != null)
        {
            _buffCvDataList.AddRange(buffCvDataList);
        }
        _allOutAttackValue = allOutAttackValue;
    }

    public BattleType _battleType { get; private set; }
    public BattleKaizinCardDeckData _userBattleKaizinCardDeckData { get; private set; }
    public BattleKaizinCardDeckData _opponentBattleKaizinCardDeckData { get; private set; }
    public List<ActionCvData> _buffCvDataList { get; private set; }
    public float _allOutAttackValue { get; private set; }
    /// <summary>
    /// The constructor leaves this at the enum's default; only this class or a subclass can set it.
    /// </summary>
    public SlotMachControlType _controlType { get; protected set; }
}
