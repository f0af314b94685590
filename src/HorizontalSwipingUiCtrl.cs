using UnityEngine;

/// <summary>
/// An item of a list swiped sideways: a drag on it moves the list, the release settles the list on an item,
/// and a touch that was no swipe is a click on the item.
/// </summary>
public class HorizontalSwipingUiCtrl : UiCtrl
{
	public HorizontalSwipingUiListCtrl _horizontalSwipingUiListCtrl;
	public int _uiIndex;

	public virtual void HandleClick()
	{
	}

	void OnClick()
	{
		if (_horizontalSwipingUiListCtrl.IsSwiped() == false)
		{
			HandleClick();
		}
	}

	protected virtual void OnDrag(Vector2 delta)
	{
		_horizontalSwipingUiListCtrl.Drag(delta.x);
	}

	protected virtual void OnPress(bool isDown)
	{
		_horizontalSwipingUiListCtrl.Press(isDown);
	}
}
