/// <summary>
/// The result pop-up of the mission battles (ACD, battle mission, boss): the coins won or lost; its
/// data's callback runs when it closes.
/// </summary>
public class BattleResultUiCtrl : BattleResultUi
{
	public UILabel _resultLb;

	private BattleResultUiData _uiData;

	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);

		_uiData = uiData as BattleResultUiData;
		_resultLb.text = CapDbMgr.GetCap("battle_result_" + _uiData._battleResultData._resultType);
		UpdateBattleResultUi(_uiData._battleResultData);
	}

	public override void Deactivate()
	{
		base.Deactivate();
		if (_uiData != null && _uiData._closeCb != null)
		{
			_uiData._closeCb();
		}
	}
}
