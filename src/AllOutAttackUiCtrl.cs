/// <summary>
/// The all-out attack's gauge on the battle screen (full at 1).
/// </summary>
public class AllOutAttackUiCtrl : UiCtrl
{
	public UILabel _gaugeLb;

	public void UpdateAllOutAttackValue(float allOutAttackValue)
	{
		_gaugeLb.text = CapDbMgr.GetCap("battle_all_out_attack", (int)(allOutAttackValue * 100));
	}
}
