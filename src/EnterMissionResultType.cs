/// <summary>
/// The outcome of a request to enter a mission; Done is 0.
/// </summary>
public enum EnterMissionResultType
{
	Done,
	NotEnoughEnergy,
	ExceedMaxEnergy,
	OverMaxEnterCount,
}
