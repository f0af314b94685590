/*
 * Forwards a click to LogInUiCtrl on _logInUi to start dev-account creation.
 */
using UnityEngine;

public class LogInUi_CreateDevAccountBtCtrl : UiCtrl
{
	public GameObject _logInUi;

	private void OnClick()
	{
		this._logInUi.GetComponent<LogInUiCtrl>().HandleClickCreateDevAccountBt();
	}
}
