/// <summary>
/// The attribute of a kaizin (leader and card); the server sends it as an int.
/// </summary>
public enum KaizinType
{
	None,
	Super,
	Mechanic,
	Occult,
	InvalidType,
}
