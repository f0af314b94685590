using UnityEngine;

/// <summary>
/// Shows a reward (RewardConfirmPopUpUiData): its icon, name and count. A touch closes it once its delay has passed.
/// </summary>
public class RewardConfirmUiCtrl : PopUpUiCtrl
{
	public UITexture _rewardIconTx;
	public UILabel _rewardNameLb;
	public UILabel _rewardCountLb;

	private void Awake()
	{
		AwakeUi(UiId.PopUpUi_RewardConfirmUi);
	}

	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);
		RewardConfirmPopUpUiData rewardUiData = uiData as RewardConfirmPopUpUiData;

		string rewardName;
		SpriteLoader.LoadSprite(_rewardIconTx, ClientViewFunc.GetRewardIconPath(rewardUiData._reward.type, rewardUiData._reward.id, out rewardName));
		_rewardNameLb.text = rewardName;
		_rewardCountLb.text = rewardUiData._reward.cnt.ToString();
	}
}
