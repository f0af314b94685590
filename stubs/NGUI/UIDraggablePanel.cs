// Replacement for the NGUI toolkit's UIDraggablePanel: moves the scrolled content by MoveRelative and puts it back where it started on ResetPosition; no clipping or dragging.
using UnityEngine;

public class UIDraggablePanel : MonoBehaviour
{
	Vector3 mStart;
	bool mMoved;

	public void MoveRelative(Vector3 relative)
	{
		if (!mMoved)
		{
			mStart = transform.localPosition;
			mMoved = true;
		}
		transform.localPosition = transform.localPosition + relative;
	}

	public void ResetPosition()
	{
		if (mMoved)
			transform.localPosition = mStart;
	}
}
