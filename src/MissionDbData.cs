using System.Collections.Generic;

/// <summary>
/// A row of the mission table (MissionDb).
/// </summary>
public class MissionDbData
{
	public int id;
	public int bossHeroEnemyId;
	public List<int> conquestValueList = new List<int>();   // the conquest value that clears the mission, by mission level

	public int GetConquestValue(int missionLv)
	{
		return conquestValueList[missionLv];
	}
}
