/*
 * Carries the new level plus the ids of the leader, agit and costume to show on the level-up
 * pop-up. It also holds the player's current maximum energy, which the pop-up compares against
 * level table values.
 */
using UnityEngine;

public class LvUpPopUpUiData : PopUpUiData
{
    public int _newLv;
    public int _leaderId { get; private set; }
    public int _agitId { get; private set; }
    public int _costumeDbId { get; private set; }
    public int _maxEnergy { get; private set; }

    public LvUpPopUpUiData(UiId uiId, int newLv, int leaderId, int agitId, int costumeDbId, int maxEnergy) : base(uiId)
    {
        _newLv = newLv;
        _leaderId = leaderId;
        _agitId = agitId;
        _costumeDbId = costumeDbId;
        _maxEnergy = maxEnergy;
    }
}
