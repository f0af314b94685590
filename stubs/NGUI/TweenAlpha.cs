// Replacement for the NGUI toolkit's TweenAlpha (as modified by the project: alpha and Awake are public virtual): fades the first widget at or under it from `from` to `to`.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	UIWidget mWidget;

	public virtual float alpha
	{
		get { return mWidget != null ? mWidget.alpha : 0f; }
		set { if (mWidget != null) mWidget.alpha = value; }
	}

	public virtual void Awake()
	{
		mWidget = GetComponentInChildren<UIWidget>();
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		alpha = from + (to - from) * factor;
	}
}
