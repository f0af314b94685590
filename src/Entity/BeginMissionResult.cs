namespace Entity
{
	/// <summary>
	/// The reply of /missionRoom/begin: what the entry changed (the energy spent) and the room.
	/// </summary>
	public class BeginMissionResult
	{
		public UnifiedChanged uc;
		public MissionRoom room;
	}
}
