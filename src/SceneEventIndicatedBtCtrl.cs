using UnityEngine;

/// <summary>
/// Put on the button that a scene event indicates: its tap ends the indication, after the button's own handler.
/// </summary>
public class SceneEventIndicatedBtCtrl : MonoBehaviour
{
	void OnClick()
	{
		if (ClCvCommonInterface._sceneEvtUiCtrl != null)
		{
			ClCvCommonInterface._sceneEvtUiCtrl.HandleClickIndicatedTarget();
		}
	}
}
