using UnityEngine;

/// <summary>
/// A place in a UI for a part that is a prefab of its own (a thumbnail, the ticker): the part is
/// made from _prefab as the only child of this object, once, and _go is that child. It is made
/// on waking, or on first use when the UI around it has not been active yet.
/// </summary>
public class PrefabSlot : MonoBehaviour
{
	public GameObject _prefab = null;

	private GameObject _instanceGo = null;

	public GameObject _go
	{
		get
		{
			LoadPrefab();
			return _instanceGo;
		}
	}

	void Awake()
	{
		LoadPrefab();
	}

	void LoadPrefab()
	{
		if (_instanceGo != null || _prefab == null)
		{
			return;
		}

		_instanceGo = Instantiate(_prefab) as GameObject;
		_instanceGo.name = _prefab.name;
		_instanceGo.transform.parent = transform;
		_instanceGo.transform.localPosition = Vector3.zero;
		_instanceGo.transform.localScale = _prefab.transform.localScale;
	}
}
