/// <summary>
/// The home screen's banner of the kaizin type that is strengthened now, shown while one is.
/// </summary>
public class KaizinTypeBuffUiCtrl : UiCtrl
{
	public UILabel _kaizinTypeBuffLb = null;

	public void ActivateAndUpdateUi()
	{
		Activate();
		KaizinType kaizinType = ClCvCommonInterface.Instance._clCtrl.GetCurPeriodBuffKaizinType();
		_kaizinTypeBuffLb.text = CapDbMgr.GetCap("kaizin_type_buff", CapDbMgr.GetCap("kaizin_type_" + kaizinType));
	}
}
