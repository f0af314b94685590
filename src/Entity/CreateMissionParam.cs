namespace Entity
{
	/// <summary>
	/// /players/{0}/missionRoom/begin: the mission, the level (mode) it is played in, and how many strangers to meet;
	/// isContinue: a battle mission's paid continue.
	/// </summary>
	public class CreateMissionParam
	{
		public long txNo;
		public int missionId;
		public int lv;
		public int reqStrangers;
		public bool isContinue;
	}
}
