using System.Collections.Generic;

/// <summary>
/// A row of MissionBgDb: a mission's battle background by mission level, and its tint.
/// </summary>
public class MissionBgDbData
{
	public int id;
	public List<string> pathList = new List<string>();
	public float r = 1f;
	public float g = 1f;
	public float b = 1f;
}
