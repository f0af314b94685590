using System.Collections.Generic;

/// <summary>
/// A gift in the gift box: its id, gift type, message, server timestamp and rewards.
/// </summary>
public class GiftCvData
{
    public long _id;
    public int _type;
    public string _msg;
    public long _time;
    public List<RewardQuantityCvData> _rewards = new List<RewardQuantityCvData>();
}
