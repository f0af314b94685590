/// <summary>
/// Holds an owned costume's id, equip flag, accumulated exp, leader id and acquired time; its power
/// values come from CostumeDbMgr, keyed by costume and leader id together.
/// </summary>
public class CostumeDataCv
{
    public long _id;
    public bool _isEquipped;
    public int _curAccExp;
    public long _leaderId;
    public long _acquiredTime;

    public CostumeDataCv(long id, bool isEquipped, int curAccExp, long leaderId, long acquiredTime)
    {
        _id = id;
        _isEquipped = isEquipped;
        _curAccExp = curAccExp;
        _acquiredTime = acquiredTime;
        _leaderId = leaderId;
    }

    /// <summary>
    /// Repeats the table lookup on every call; nothing is cached.
    /// </summary>
    public int GetOffensePower()
    {
        CostumeDbData costumeDbData = CostumeDbMgr.Instance.GetCostumeDbData(_id, _leaderId);
        return costumeDbData.offensePower;
    }

    public int GetDefensePower()
    {
        CostumeDbData costumeDbData = CostumeDbMgr.Instance.GetCostumeDbData(_id, _leaderId);
        return costumeDbData.defensePower;
    }
}
