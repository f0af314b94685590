namespace Entity
{
	/// <summary>
	/// The status of a daily or event quest (no field is read by the callers yet).
	/// </summary>
	public class DailyQuestStatus
	{
	}
}
