/// <summary>
/// A row of the leader table (LeaderDb): a leader and its kaizin type.
/// </summary>
public class LeaderDbData
{
	public int id;
	public string nameCapId;
	public KaizinType kaizinType;

	public int kaizinTypeId
	{
		get { return (int)kaizinType; }
	}
}
