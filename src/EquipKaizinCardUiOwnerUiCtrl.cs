/*
 * Base for the UI that owns card slots; it receives the index of the clicked slot.
 */
using UnityEngine;

public abstract class EquipKaizinCardUiOwnerUiCtrl : MonoBehaviour
{
	public abstract void HandleClickChangeBt(int equipSlotIndex);
}
