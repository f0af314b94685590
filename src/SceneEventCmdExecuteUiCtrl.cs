using UnityEngine;

/// <summary>
/// What the running scene event's command waits for: the other screens ignore drags and presses
/// while an indication waits for its button.
/// </summary>
public class SceneEventCmdExecuteUiCtrl : MonoBehaviour
{
	public bool _isWaitCmdEndCondition_Dialogue = false;
	public bool _isWaitCmdEndCondition_UiIndicate = false;
}
