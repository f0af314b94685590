/// <summary>
/// A mission as the client logic keeps the player's progress (the server's MissionStatus).
/// </summary>
public class MissionData
{
	public Entity.MissionStatus _svData;

	public MissionData(Entity.MissionStatus svData)
	{
		_svData = svData;
	}
}
