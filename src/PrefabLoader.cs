using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Makes the rows of a list from one prefab, as children of this object, one under the other
/// _goSize.y apart. The copies are kept and used again: each call hands back the first count of
/// them, active, and hides the rest.
/// </summary>
public class PrefabLoader : MonoBehaviour
{
	public GameObject _prefab = null;
	public Vector2 _goSize = Vector2.zero;

	private List<GameObject> _goPool = new List<GameObject>();

	// The third argument (an init data for the rows) is not used: the callers init each row.
	public void GetGoList(int count, List<GameObject> goList, object initData)
	{
		GetGoList(count, goList);
	}

	public void GetGoList(int count, List<GameObject> goList)
	{
		while (_goPool.Count < count)
		{
			int index = _goPool.Count;
			GameObject go = Instantiate(_prefab) as GameObject;
			// Each row is named after its place, so that it can be told apart
			go.name = _prefab.name + index;
			go.transform.parent = transform;
			go.transform.localPosition = new Vector3(0f, -_goSize.y * index, 0f);
			go.transform.localScale = _prefab.transform.localScale;
			_goPool.Add(go);
		}

		goList.Clear();
		for (int i = 0; i < _goPool.Count; i++)
		{
			if (i < count)
			{
				NGUITools.SetActive(_goPool[i], true);
				goList.Add(_goPool[i]);
			}
			else
			{
				NGUITools.SetActive(_goPool[i], false);
			}
		}
	}
}
