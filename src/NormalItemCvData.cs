/// <summary>
/// 일반 아이템[강화 재료, 퀘스트 아이템 등]의 CvData
/// </summary>
public class NormalItemCvData
{
    public NormalItemCvData(int id, int count, long acquiredTime)
    {
        _id = id;
        _count = count;
        _acquiredTime = acquiredTime;
    }

    /// <summary>
    /// Acquired time defaults to 0 when unknown.
    /// </summary>
    public NormalItemCvData(int id, int count)
        : this(id, count, 0)
    {
    }

    public int _id { get; private set; }
    public int _count { get; private set; }
    public long _acquiredTime { get; private set; }

    /// <summary>
    /// Reads the unit sell price from NormalItemDbMgr by id on each call; _count is not applied.
    /// </summary>
    public int GetSellPrice()
    {
        NormalItemDbData normalItemDbData = NormalItemDbMgr.Instance.GetNormalItemDbData(_id);
        return normalItemDbData.sellPrice;
    }

    /// <summary>
    /// Returns a new Entity.NormalItem per call, with id, count and acquired time as itemId, stack
    /// and ctime.
    /// </summary>
    public Entity.NormalItem GetEntityNormalItem()
    {
        Entity.NormalItem normalItem = new Entity.NormalItem();
        normalItem.itemId = _id;
        normalItem.stack = _count;
        normalItem.ctime = _acquiredTime;
        return normalItem;
    }
}
