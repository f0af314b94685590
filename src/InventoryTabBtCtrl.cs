using UnityEngine;

/// <summary>
/// A tab of the inventory scene: it sends the scene its method by name.
/// </summary>
public class InventoryTabBtCtrl : MonoBehaviour
{
	public GameObject _eventReceiver = null;
	public string _methodName = "";

	void OnClick()
	{
		_eventReceiver.SendMessage(_methodName);
	}
}
