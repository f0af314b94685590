namespace Entity
{
	/// <summary>
	/// The status of an achievement quest (no field is read by the callers yet).
	/// </summary>
	public class AchievementStatus
	{
	}
}
