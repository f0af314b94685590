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
