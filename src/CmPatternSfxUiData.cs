using UnityEngine;

/// <summary>
/// Slot patterns that pick which effect screen is played.
/// </summary>
public enum CmSlotPattern
{
    ThreeLoose,
    ThreeSpecial,
    ThreeBonus,
    FourNormalBonus,
    FourNormalBonusSpecial,
    FourBonusSpecial,
    FiveNormalBonus,
    FiveNormalBonusSpecial,
    FiveBonusSpecial,

    ThreeWow,
    FourWow,
    FiveWow,
    SevenWow,
    ThreeDanger,
    Back,

    // The mission logic's patterns (MissionScene, AcdBattleScene), after the effects' ones so that saved values keep their meaning
    ThreeReplay,
    ThreeSleep,
    TwoSleep,
    ThreeSearch,
    ThreeSteal,
    TwoDanger,
    TwoSteal,
    TwoSearch,
}

/// <summary>
/// Data for a slot pattern effect: which pattern and the effect id to load.
/// </summary>
public class CmPatternSfxUiData : PopUpUiData
{
    public string _sfxName;

    public CmPatternSfxUiData(CmSlotPattern cmSlotPattern, string sfxName)
        : base(UiId.PopUpUi_CmPatternSfx)
    {
        _cmSlotPattern = cmSlotPattern;
        _sfxName = sfxName;
    }

    public CmSlotPattern _cmSlotPattern { get; private set; }
    
}
