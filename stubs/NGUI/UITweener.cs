// Replacement for the NGUI toolkit's UITweener: runs a tween forward over duration (after delay) on the frame loop, once, looped or ping-pong, linear; a finished one-shot tween disables itself and sends callWhenFinished to eventReceiver.
using System;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Style { Once, Loop, PingPong }

	public Style style = Style.Once;
	public float delay;
	public float duration = 1f;
	public GameObject eventReceiver;
	public string callWhenFinished;

	float mFactor;
	float mDir = 1f;
	float mWait;
	bool mStarted;

	protected void Update()
	{
		float dt = Time.deltaTime;
		if (!mStarted)
		{
			mStarted = true;
			mWait = delay;
		}
		if (mWait > 0f)
		{
			mWait -= dt;
			return;
		}
		mFactor += (duration > 0f ? dt / duration : 1f) * mDir;
		bool finished = false;
		if (style == Style.Loop)
		{
			if (mFactor > 1f) mFactor -= (float)Math.Floor(mFactor);
		}
		else if (style == Style.PingPong)
		{
			if (mFactor > 1f) { mFactor = 2f - mFactor; mDir = -1f; }
			else if (mFactor < 0f) { mFactor = -mFactor; mDir = 1f; }
		}
		else if (mFactor >= 1f)
		{
			mFactor = 1f;
			finished = true;
		}
		OnUpdate(mFactor, finished);
		if (finished)
		{
			enabled = false;
			if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
				eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
		}
	}

	protected abstract void OnUpdate(float factor, bool isFinished);
}
