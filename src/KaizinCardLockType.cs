/// <summary>
/// Why a kaizin card is locked against selling or use as material.
/// </summary>
public enum KaizinCardLockType
{
	None,
	Supporter,
}
