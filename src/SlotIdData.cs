/// <summary>
/// Pairs a slot id with its battle slot index, passed in as equipSlotIndex, and an optional icon
/// path defaulting to null.
/// </summary>
public struct SlotIdData
{
    public int _battleSlotIndex;
    public int _slotId;
    public string _slotIconMatPath;

    public SlotIdData(int equipSlotIndex,int slotId,string slotIconMatPath = null)
    {
        _battleSlotIndex = equipSlotIndex;
        _slotId = slotId;
        _slotIconMatPath = slotIconMatPath;
    }
}
