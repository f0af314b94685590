/// <summary>
/// Data of the battle result pop-up: the result, what to do once it closes, and whether it closes by
/// itself (auto play).
/// </summary>
public class BattleResultUiData : PopUpUiData
{
	public BattleResultData _battleResultData { get; private set; }
	public CallbackType _closeCb { get; private set; }

	public BattleResultUiData(BattleResultData battleResultData, CallbackType closeCb, bool isAutoControl)
		: base(UiId.PopUpUi_BattleResult, isAutoControl)
	{
		_battleResultData = battleResultData;
		_closeCb = closeCb;
	}
}
