/// <summary>
/// The slot machine's state, and the pattern predicted for its next spin.
/// </summary>
public class SmUiStateMgr
{
	public int _currentSlotPatternPredicted = -1;

	private SmUiState_Index _state = SmUiState_Index.DEACTIVATED;

	public SmUiState_Index GetState()
	{
		return _state;
	}

	public void SetState(SmUiState_Index state)
	{
		_state = state;
	}
}
