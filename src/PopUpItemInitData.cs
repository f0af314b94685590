/// <summary>
/// Carries the place of an equip slot (EquipKaizinCardUiCtrl) in its deck.
/// </summary>
public class PopUpItemInitData : IUiInitData
{
	public int _equipSlotIndex;

	public PopUpItemInitData(int equipSlotIndex)
	{
		_equipSlotIndex = equipSlotIndex;
	}
}
