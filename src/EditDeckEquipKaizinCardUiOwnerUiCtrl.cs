/// <summary>
/// The owner of the deck editor's equip slots: a slot's button hands its index to the editor.
/// </summary>
public class EditDeckEquipKaizinCardUiOwnerUiCtrl : EquipKaizinCardUiOwnerUiCtrl
{
	public EditDeckUiCtrl _editDeckUiCtrl;

	public override void HandleClickChangeBt(int equipSlotIndex)
	{
		_editDeckUiCtrl.HandleClickChangeBt(equipSlotIndex);
	}
}
