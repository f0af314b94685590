/*
 * Routes the inherited alpha tween to a label found on this object or its children at Awake.
 */
using UnityEngine;

public class LabelTweenAlpha : TweenAlpha {

	public UILabel _label;	
	
	public override float alpha
	{
	    get   { return _label.alpha     ;}
	    set   { _label.alpha = value    ;}
	}
	public override void Awake()
	{
		_label = GetComponentInChildren<UILabel>();
	}
}
