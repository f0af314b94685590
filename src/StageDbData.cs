/// <summary>
/// A row of the stage table (StageDb): the stage's number in its area (from 1) and its illustration.
/// </summary>
public class StageDbData
{
	public int id;
	public int stage;
	public string illustPath;
}
