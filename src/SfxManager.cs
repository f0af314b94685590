using UnityEngine;

/// <summary>
/// Unloads the effects that screens and popups load. A null container (no effect loaded, or one
/// already unloaded) is accepted and does nothing.
/// </summary>
public class SfxManager
{
	private static SfxManager _instance;

	public static SfxManager instance
	{
		get {
			if(_instance == null) {
				_instance = new SfxManager();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Loads the effect of that id: an object named as Unity names a prefab's copy ("gacha(Clone)"),
	/// with its animation ("gacha_ani"), that tells cb when it has played out.
	/// </summary>
	public SfxContainer LoadSfxBySfxId(string sfxId, SfxEventCallbackType cb = null)
	{
		GameObject sfxGo = new GameObject(sfxId + "(Clone)");
		Animation animation = sfxGo.AddComponent<Animation>();
		animation[sfxId + "_ani"].enabled = true;
		SfxContainer sfxContainer = sfxGo.AddComponent<SfxContainer>();
		sfxContainer._eventCb = cb;
		return sfxContainer;
	}

	// The effect under parentGo (when given); the art's start delay is not kept, as the effects play out at once.
	public SfxContainer LoadSfxBySfxId(string sfxId, float delay, GameObject parentGo, SfxEventCallbackType cb)
	{
		SfxContainer sfxContainer = LoadSfxBySfxId(sfxId, cb);
		if(parentGo != null) {
			sfxContainer.transform.parent = parentGo.transform;
		}
		return sfxContainer;
	}

	public void UnloadSfx(SfxContainer sfxContainer)
	{
		if(sfxContainer == null) {
			return;
		}
		Object.Destroy(sfxContainer.gameObject);
	}

	// A popup's effect goes with the popup when it is closed by touch.
	public void UnloadPopUpSfx(SfxContainer sfxContainer)
	{
		UnloadSfx(sfxContainer);
	}
}
