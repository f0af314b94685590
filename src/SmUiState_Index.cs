/// <summary>
/// The slot machine's states: the lever takes a pull only in SPIN_READY.
/// </summary>
public enum SmUiState_Index
{
	DEACTIVATED,
	SPIN_READY,
	SPINNING,
	STOPPED,
}
