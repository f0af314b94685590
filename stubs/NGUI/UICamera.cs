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

	void Awake()
	{
		mList.Add(this);
	}

	void OnDestroy()
	{
		mList.Remove(this);
	}
}
