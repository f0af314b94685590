using UnityEngine;

/// <summary>
/// The inventory button that turns what the thumbnails show (InventoryBaseUiCtrl's info rotation);
/// its label names what is shown now.
/// </summary>
public class InventoryInfoRotatorBtCtrl : MonoBehaviour
{
	public InventoryBaseUiCtrl _ownerUiCtrl = null;
	public UILabel _infoCategoryLb = null;

	void OnClick()
	{
		_ownerUiCtrl.HandleClickInfoRotatorBt();
	}
}
