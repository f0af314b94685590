/// <summary>
/// A row of the AI action weight table (AiActionProbDb): the weight from a turn on.
/// </summary>
public class AiActionProbDbData
{
	public int id;
	public int turn;
	public float prob;
}
