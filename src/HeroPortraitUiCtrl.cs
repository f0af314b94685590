using UnityEngine;

/// <summary>
/// A hero of an area on its tile: shown once cleared, hidden until then.
/// </summary>
public class HeroPortraitUiCtrl : MonoBehaviour
{
	public UISprite _portraitSp;

	public void UpdateUi(int areaDbId, int heroIndex, HeroClearState heroClearState)
	{
		NGUITools.SetActive(_portraitSp.gameObject, heroClearState != HeroClearState.Hidden);
	}
}
