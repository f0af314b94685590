/*
 * Snapshot of a raid battle's accumulated coin, per-rarity kaizin and parts card counts, spin
 * count and triple-critical flag, as produced by RaidRoomDetailCvData.GetRaidBattleCvData.
 */
using System.Collections.Generic;
using Entity;

/// <summary>
/// Raid 배틀에서 필요한 UiData
/// </summary>
public class RaidBattleCvData
{
    public RaidBattleCvData( long accCoin,
                             Dictionary<RarityType, int> kaizinCardCountDic,
                             Dictionary<RarityType, int> partsCardCountDic,
                             int spinCount,
                             bool hasOccuredThreeCritical )
    {
        _accCoin = accCoin;
        // Both dictionaries are copied, so later edits to the source room's dictionaries leave
        // this snapshot unchanged; a null one throws.
        _kaizinCardCountDic = new Dictionary<RarityType, int>( kaizinCardCountDic );
        _partsCardCountDic = new Dictionary<RarityType, int>( partsCardCountDic );
        _spinCount = spinCount;
        _hasOccuredThreeCritical = hasOccuredThreeCritical;
    }

    public long _accCoin { get; private set; }
    public Dictionary<RarityType, int> _kaizinCardCountDic { get; private set; }
    public Dictionary<RarityType, int> _partsCardCountDic { get; private set; }
    public int _spinCount { get; private set; }
    public bool _hasOccuredThreeCritical { get; private set; }
}
