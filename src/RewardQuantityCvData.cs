/// <summary>
/// A reward as the view shows it: its type, item id, count, and the leader a costume is for.
/// </summary>
public class RewardQuantityCvData
{
    public int _type;
    public int _id;
    public int _cnt;
    public long _leaderId;
}
