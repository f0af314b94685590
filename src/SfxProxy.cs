using UnityEngine;

/// <summary>
/// A slot of a loaded effect: the object that the effect shows there (SfxContainer.SetGameObjectSlot).
/// </summary>
public class SfxProxy : MonoBehaviour
{
	public string _slotName = "";

	private GameObject _target = null;

	public void SetTarget(GameObject target)
	{
		_target = target;
	}

	public GameObject GetTarget()
	{
		return _target;
	}
}
