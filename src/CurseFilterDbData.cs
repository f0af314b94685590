/// <summary>
/// A row of the CurseFilterDb table: a word that the nation's players may not write, and where it is
/// checked (CurseFilterType names; empty for everywhere).
/// </summary>
public class CurseFilterDbData
{
	public string word;
	public int nation; // -1: every nation
	public string[] types;
}
