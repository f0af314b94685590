/// <summary>
/// An area of the world as the client logic keeps the player's progress (the server's AreaStatus).
/// </summary>
public class AreaData
{
	public Entity.AreaStatus _svData;

	public AreaData(Entity.AreaStatus svData)
	{
		_svData = svData;
	}
}
