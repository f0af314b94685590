namespace Entity
{
	/// <summary>
	/// A chat message of a raid room (no field is read by the callers yet).
	/// </summary>
	public class RaidChatMsg
	{
	}
}
