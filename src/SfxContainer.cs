using UnityEngine;

/// <summary>
/// The root of a loaded effect; SfxUtil finds it from the effect's parts, SfxManager unloads it.
/// The effects' art and clips are not shipped: an effect plays out at once (its callback hears
/// Destroy on its first frame), unless it is held at a state until a touch ends it (SfxUiCtrl).
/// </summary>
public class SfxContainer : MonoBehaviour
{
	public SfxEventCallbackType _eventCb = null;
	public bool _isHold = false;

	private bool _isEnded = false;

	void Update()
	{
		if (!_isHold)
		{
			End();
		}
	}

	/// <summary>
	/// The effect has played out: its callback hears Destroy, and it goes.
	/// </summary>
	public void End()
	{
		if (_isEnded)
		{
			return;
		}
		_isEnded = true;
		if (_eventCb != null)
		{
			_eventCb(this, SfxEventType.Destroy, "");
		}
		Destroy(gameObject);
	}

	public void SetPosition(float x, float y)
	{
		transform.position = new Vector3(x, y, transform.position.z);
	}

	/// <summary>
	/// The slot of that name shows the object (a proxy under the effect points at it).
	/// </summary>
	// The slot of that name is drawn with the material (the art is not shipped: nothing shows it).
	public void SetResourceSlot(string slotName, Material material)
	{
	}

	public void SetGameObjectSlot(string slotName, GameObject go)
	{
		GameObject proxyGo = new GameObject(slotName);
		proxyGo.transform.parent = transform;
		SfxProxy proxy = proxyGo.AddComponent<SfxProxy>();
		proxy._slotName = slotName;
		proxy.SetTarget(go);
	}
}
