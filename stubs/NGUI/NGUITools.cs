// Replacement for the NGUI toolkit's NGUITools: SetActive, which (as NGUI 2.x) also wakes the children when every one of them is inactive.
using UnityEngine;

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state)
	{
		if (state)
			Activate(go.transform);
		else
			go.SetActive(false);
	}

	static void Activate(Transform t)
	{
		t.gameObject.SetActive(true);
		for (int i = 0; i < t.childCount; i++)
			if (t.GetChild(i).gameObject.activeSelf)
				return;
		for (int i = 0; i < t.childCount; i++)
			Activate(t.GetChild(i));
	}
}
