/// <summary>
/// Holds one reward entry's type, item definition id and product count; _currentCount is set
/// separately and starts at 0.
/// </summary>
public class ItemCvData
{
    public int _currentCount { get; set; }

    public ItemCvData(int rewardType, int itemDefId, int count)
    {
        _rewardType = rewardType;
        _itemDefId = itemDefId;
        _productCount = count;
    }

    public int _rewardType { get; private set; }
    public int _itemDefId { get; private set; }
    public int _productCount { get; private set; }
}
