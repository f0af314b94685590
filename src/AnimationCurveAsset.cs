/*
 * Holds a curve asset that starts flat, with zero keys at times 0 and 1.
 */
using UnityEngine;

public class AnimationCurveAsset : ScriptableObject
{
	public AnimationCurve curve;
	
	public AnimationCurveAsset ()
	{
		this.curve = new AnimationCurve();
		this.curve.AddKey(0, 0);
		this.curve.AddKey(1, 0);
	}
}
