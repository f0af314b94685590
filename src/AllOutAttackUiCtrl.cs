/// <summary>
/// The all-out attack's gauge on the battle screen (full at 1); a tap on the full gauge fires the attack.
/// </summary>
public class AllOutAttackUiCtrl : UiCtrl
{
	public UILabel _gaugeLb;
	// The battle screen's answer to a tap on the full gauge
	public CallbackType _fullGaugeTapCb;

	private float _allOutAttackValue;

	public void UpdateAllOutAttackValue(float allOutAttackValue)
	{
		_allOutAttackValue = allOutAttackValue;
		_gaugeLb.text = CapDbMgr.GetCap("battle_all_out_attack", (int)(allOutAttackValue * 100));
	}

	void OnClick()
	{
		if (_allOutAttackValue >= 1f && _fullGaugeTapCb != null)
		{
			_fullGaugeTapCb();
		}
	}
}
