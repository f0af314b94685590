/// <summary>
/// One parts slot on a card's back: the category that it takes, and the level of the card's parts
/// socket in it.
/// </summary>
public class EquipPartsSlotUiCtrl : UiCtrl
{
	public UILabel _slotLb = null;

	public void ActivateAndUpdateUi(int slot, int equipPartsDbId, int lv)
	{
		Activate();
		_slotLb.text = CapDbMgr.GetCap("equip_parts_slot", slot + 1, lv);
	}
}
