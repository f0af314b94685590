/// <summary>
/// The machines' effect timings.
/// </summary>
public class CmNewUiSetting
{
	public float _slotMatchGimmickActionDelay = 1.0f;   // seconds a matched pattern's effect plays before the turn
}
