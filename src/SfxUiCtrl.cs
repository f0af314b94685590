using UnityEngine;

/// <summary>
/// A screen part that plays a named effect and calls back when it closes. Played by name, the
/// effect runs out by itself; played at a state with an object in it (a card), it holds there
/// until a touch (OnClick) or a skip (Deactivate) ends it.
/// </summary>
public class SfxUiCtrl : UiCtrl
{
	protected CallbackType _cb = null;

	protected SfxContainer _sfxContainer = null;

	/// <summary>
	/// Plays the effect; cb runs when it has played out.
	/// </summary>
	public void UpdateAndActivate(string sfxName, CallbackType cb)
	{
		Activate();
		_cb = cb;
		_sfxContainer = SfxManager.instance.LoadSfxBySfxId(sfxName, SfxEventCb);
	}

	/// <summary>
	/// Plays the effect ui from its state, with the object in its slot of that state's name; it
	/// holds there until a touch, then cb runs.
	/// </summary>
	public void UpdateAndActivate(string sfxUiName, string stateName, GameObject go, CallbackType cb)
	{
		Activate();
		_cb = cb;
		_sfxContainer = SfxManager.instance.LoadSfxBySfxId(sfxUiName, SfxEventCb);
		_sfxContainer._isHold = true;
		_sfxContainer.SetGameObjectSlot(stateName, go);
	}

	/// <summary>
	/// The slots' objects keep their own colours: without the effect's art, no proxy tints them.
	/// </summary>
	public void ResetProxiesColor()
	{
		if (_sfxContainer == null)
		{
			return;
		}
		foreach (SfxProxy proxy in _sfxContainer.GetComponentsInChildren<SfxProxy>())
		{
			if (proxy.GetTarget() != null)
			{
				proxy.GetTarget().SetActive(true);
			}
		}
	}

	/// <summary>
	/// Closing the effect (its end, a touch, or a skip) unloads it and runs the callback once.
	/// </summary>
	public override void Deactivate()
	{
		base.Deactivate();
		if (_sfxContainer != null)
		{
			SfxContainer sfxContainer = _sfxContainer;
			_sfxContainer = null;
			sfxContainer._eventCb = null;
			SfxManager.instance.UnloadSfx(sfxContainer);
		}
		CallbackType cb = _cb;
		_cb = null;
		if (cb != null)
		{
			cb();
		}
	}

	/// <summary>
	/// A touch ends a held effect.
	/// </summary>
	public void OnClick()
	{
		if (IsActive() && _sfxContainer != null)
		{
			_sfxContainer.End();
		}
	}

	protected void SfxEventCb(SfxContainer cont, SfxEventType eventType, string slotName)
	{
		if (eventType != SfxEventType.Destroy)
		{
			return;
		}
		_sfxContainer = null;
		Deactivate();
	}
}
