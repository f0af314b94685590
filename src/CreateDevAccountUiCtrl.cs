/*
 * Lower-cases the typed id, asks the client logic to create a developer account, and handles the
 * reply in HandleResCreateAccountEvent. An error code opens a pop-up and leaves the form as it is.
 * Success saves the account kind and id and closes the form the same way the cancel button does.
 */
using System;
using UnityEngine;

/// <summary>
/// (ログインシーン) devアカウントを作る: makes a developer's id into an account on the server, then
/// goes back to the login screen, which shows the saved id to log in with.
/// </summary>
public class CreateDevAccountUiCtrl : UiCtrl
{
	public UIInput _accountIdIn;

	private string _accountId;

	private void Awake()
	{
		AwakeUi(UiId.CreateDevAccountUi);
	}

	public override void Reset()
	{
		base.Reset();
		_accountIdIn.text = string.Empty;
	}

	private void HandleClickCreateBt()
	{
		_accountId = _accountIdIn.text.ToLower();
		// An empty id never reaches the server; the message pop-up asks for one instead.
		if (_accountId.Length > 0)
		{
			ClCvEventMgr.SendReqCreateAccountEvent(new ClCvEventMgr.ReqCreateAccountEventArgs(_accountId, (int)LoginType.DEV, true, string.Empty), new EventHandlerWithArgs(HandleResCreateAccountEvent));
		}
		else
		{
			string cap = CapDbMgr.GetCap("input_account_id");
			ClCvEventMgr.SendActivateMsgPopUpUiEvent(new ClCvEventMgr.ActivateMsgPopUpUiEventArgs(cap));
		}
	}

	private void HandleResCreateAccountEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ResCreateAccountEventArgs resCreateAccountEventArgs = eventArgs as ClCvEventMgr.ResCreateAccountEventArgs;
		if (resCreateAccountEventArgs._clientErrorCode == ClientErrorCode.NotUse)
		{
			ClientViewFunc.ActivateNotUseServerErrorPopUpUi();
		}
		else if (resCreateAccountEventArgs._clientErrorCode != ClientErrorCode.Success)
		{
			ClientViewFunc.ActivateErrorPopUpUi(resCreateAccountEventArgs._clientErrorCode);
		}
		else
		{
			SaveMgr.SaveAccountType((int)LoginType.DEV);
			SaveMgr.SaveAccountId(_accountId);
			// Success reuses the cancel path, so the input is cleared before the login screen
			// takes over.
			HandleClickCancelBt();
		}
	}

	private void HandleClickCancelBt()
	{
		Reset();
		_parentUiCtrl.GetComponent<LogInSceneUiCtrl>().HandleClickCancelCreateAccountBt();
	}
}
