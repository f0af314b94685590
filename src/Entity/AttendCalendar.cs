using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The month's attendance calendar: the reward of each day's stamp, in order, and how many days the player has attended
	/// this month (today's included).
	/// </summary>
	public class AttendCalendar
	{
		public List<RewardQuantity> rewards;
		public int attendCnt;
	}
}
