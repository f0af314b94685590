using Entity;

/// <summary>
/// A reward for RewardConfirmUiCtrl to show; under auto play it closes by itself after its delay.
/// </summary>
public class RewardConfirmPopUpUiData : PopUpUiData
{
	public RewardConfirmPopUpType _type;
	public RewardQuantity _reward;

	public RewardConfirmPopUpUiData(RewardConfirmPopUpType type, RewardQuantity reward, bool isAuto)
		: base(UiId.PopUpUi_RewardConfirmUi, isAuto)
	{
		_type = type;
		_reward = reward;
	}
}
