/// <summary>
/// Holds an owned agit's id, equip flag and acquired time; GetSlotCount looks up its slot count in
/// AgitDbMgr by id.
/// </summary>
public class AgitDataCv
{
    public long _id;
    public bool _isEquipped;
    public long _acquiredTime;

    public AgitDataCv(long id, bool isEquipped, long acquiredTime)
    {
        _id = id;
        _isEquipped = isEquipped;
        _acquiredTime = acquiredTime;
    }

    public int GetSlotCount()
    {
        AgitDbData agitDbData = AgitDbMgr.Instance.GetAgitDataDb(_id);
        return agitDbData.slotCount;
    }
}
