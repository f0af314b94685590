using UnityEngine;

/// <summary>
/// The banner of a push notice that arrives while the game runs; a touch closes it.
/// </summary>
public class PushMsgUiCtrl : UiCtrl
{
	public UILabel _pushMsgLb = null;

	void Awake()
	{
		AwakeUi(UiId.PushMsgUi);
	}

	public void ActivateAndUpdateUi(string pushMsg)
	{
		Activate();

		_pushMsgLb.text = pushMsg;
	}

	void OnClick()
	{
		Deactivate();
	}
}
