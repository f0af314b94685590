/// <summary>
/// The icon of one reward (RewardTypeDb) with its count.
/// </summary>
public class RewardIconsUiCtrl : UiCtrl
{
	public UITexture _rewardIconTx;
	public UILabel _countLb;

	public void ActivateAndUpdateUi(Entity.RewardQuantity rewardQuantity)
	{
		Activate();

		string rewardName;
		SpriteLoader.LoadSprite(_rewardIconTx, ClientViewFunc.GetRewardIconPath(rewardQuantity.type, rewardQuantity.id, out rewardName));
		_countLb.text = rewardQuantity.cnt.ToString();
	}
}
