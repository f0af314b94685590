using UnityEngine;

/// <summary>
/// A list of items side by side, _itemWidth apart, that shows one at a time: a swipe longer than
/// _swipeDistance goes to the next or the previous item.
/// </summary>
public class HorizontalSwipingUiListCtrl : UiCtrl
{
	public float _itemWidth = 600f;
	public float _swipeDistance = 100f;

	protected int _curIndex = 0;
	protected int _itemCount = 0;
	private float _dragX = 0f;

	public bool IsSwiped()
	{
		return Mathf.Abs(_dragX) > _swipeDistance;
	}

	public void Drag(float deltaX)
	{
		_dragX += deltaX;
		transform.localPosition = new Vector3(-_curIndex * _itemWidth + _dragX, transform.localPosition.y, 0f);
	}

	public void Press(bool isDown)
	{
		if (isDown)
		{
			_dragX = 0f;
			return;
		}
		if (IsSwiped())
		{
			_curIndex = Mathf.Clamp(_curIndex + (_dragX < 0f ? 1 : -1), 0, Mathf.Max(_itemCount - 1, 0));
		}
		Drag(0f);
	}
}
