/// <summary>
/// Which of the game's servers the client talks to.
/// </summary>
public enum ServerType
{
	Dev,
	Qa,
	Live,
}
