/// <summary>
/// A card's rarity as its stars: one label with the rarity's caption.
/// </summary>
public class QualityUiCtrl : UiCtrl
{
	public UILabel _qualityLb = null;

	public void UpdateUi(RarityType rarityType)
	{
		_qualityLb.text = CapDbMgr.GetCap("kaizin_card_rarity", (int)rarityType);
	}
}
