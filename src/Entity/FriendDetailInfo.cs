namespace Entity
{
	/// <summary>
	/// A friend's details (no field is read by the callers yet).
	/// </summary>
	public class FriendDetailInfo
	{
	}
}
