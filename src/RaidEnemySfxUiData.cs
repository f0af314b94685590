/*
 * Slot-pattern effect data that always uses ThreeDanger and adds the enemy database id.
 */
using UnityEngine;

public class RaidEnemySfxUiData : CmPatternSfxUiData
{
    public RaidEnemySfxUiData(string sfxName, int enemyDbId)
        : base(CmSlotPattern.ThreeDanger, sfxName)
    {
        _enemyDbId = enemyDbId;
    }

    public int _enemyDbId { get; private set; }
}
