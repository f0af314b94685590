/// <summary>
/// The player's leader as the view shows it.
/// </summary>
public class LeaderInfoCvData
{
    public string _name;
}
