using UnityEngine;

/// <summary>
/// A reel of a slot machine: the slot it stopped on; a shuttered reel is not available.
/// </summary>
public class ReelUiCtrl : MonoBehaviour
{
	public UILabel _slotLb;

	[System.NonSerialized]
	public bool _isAvailable = true;

	public void Stop(int slotId)
	{
		_slotLb.text = slotId.ToString();
	}
}
