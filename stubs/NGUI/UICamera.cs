// Replacement for the NGUI toolkit's UICamera: knows the UI camera (the Camera beside the first UICamera) and the current touch; the input messages themselves are sent by the host.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public Vector2 totalDelta;
	}

	static List<UICamera> mList = new List<UICamera>();

	// The host's taps do not move, so the touch stays put.
	public static MouseOrTouch currentTouch = new MouseOrTouch();

	public static Camera mainCamera
	{
		get
		{
			foreach (UICamera uiCamera in mList)
				if (uiCamera != null)
					return uiCamera.GetComponent<Camera>();
			return null;
		}
	}

	// A full-screen collider in front of the screens (a scene event's cover): while it is up, a touch reaches
	// only the cover itself and what lies under its opening; any other touch lands on the cover.
	public static GameObject cover = null;
	public static GameObject coverOpening = null;

	// The object that a touch on go reaches
	public static GameObject GetTouched(GameObject go)
	{
		if (cover == null || !cover.activeInHierarchy || go == null)
			return go;
		if (go.transform.IsChildOf(cover.transform) || (coverOpening != null && go.transform.IsChildOf(coverOpening.transform)))
			return go;
		return cover;
	}

	void Awake()
	{
		mList.Add(this);
	}

	void OnDestroy()
	{
		mList.Remove(this);
	}
}
