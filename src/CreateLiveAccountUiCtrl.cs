/*
 * Checks a typed id and a password entered twice, then sends the id with the password's MD5 hash
 * as a live-account request. The reply handler either opens an error pop-up, or saves the account
 * kind, id and hash and plays the intro before moving to the character select. The checks run in a
 * fixed order and only the first failure is shown.
 */
using System;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// (ログインシーン) liveアカウントを作る: makes an id and password into a live account on the server.
/// The password keeps the rule of the live-account help, and only its hash is sent and saved. A new
/// account goes on to the character select. The login scene opens it, or the world-server scene
/// after a move to the world server.
/// </summary>
public class CreateLiveAccountUiCtrl : UiCtrl
{
	public UIInput _accountIdIn;
	public UIInput _passwordIn;
	public UIInput _passwordCheckIn;

	private string _accountId;
	private string _passwordHash;

	private void Awake()
	{
		AwakeUi(UiId.CreateLiveAccountUi);
	}

	public override void Reset()
	{
		base.Reset();
		_accountIdIn.text = string.Empty;
		_passwordIn.text = string.Empty;
		_passwordCheckIn.text = string.Empty;
	}

	private void HandleClickCreateBt()
	{
		_accountId = _accountIdIn.text.ToLower();
		// The plain password stays local to this method; only its hash is kept in a field.
		string password = _passwordIn.text;

		if (_accountId.Length == 0)
		{
			ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(CapDbMgr.GetCap("input_account_id"));
		}
		else if (password != _passwordCheckIn.text)
		{
			ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(CapDbMgr.GetCap("password_not_same"));
		}
		else if (!Regex.IsMatch(password, "^[0-9a-zA-Z]{4,14}$"))
		{
			// Fails for anything but 4 to 14 ASCII letters and digits, e.g. "abc" or "ab_cd".
			ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(CapDbMgr.GetCap("password_create_rule"));
		}
		else if (!Regex.IsMatch(password, "[a-zA-Z]") || !Regex.IsMatch(password, "[0-9]") || !Regex.IsMatch(password, "^[0-9a-zA-Z]{6,14}$"))
		{
			// The password passed the first rule but lacks a letter or a digit, or is under 6
			// long: "abcd" and "12345678" stop here, while "abc123" goes on.
			ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(CapDbMgr.GetCap("password_not_correctly"));
		}
		else
		{
			_passwordHash = ClientCommonFunc.GetMd5Hash(MD5.Create(), password);
			ClCvEventMgr.SendReqCreateAccountEvent(new ClCvEventMgr.ReqCreateAccountEventArgs(_accountId, (int)LoginType.LIVE_ACCOUNT, true, _passwordHash), new EventHandlerWithArgs(HandleResCreateAccountEvent));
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
			// The saved hash is the one that was sent, held in _passwordHash since the click.
			SaveMgr.SaveAccountType((int)LoginType.LIVE_ACCOUNT);
			SaveMgr.SaveAccountId(_accountId);
			SaveMgr.SavePassword(_passwordHash);
			StartIntroThenMoveCharSelectUi();
		}
	}

	private void StartIntroThenMoveCharSelectUi()
	{
		// The form hides and the music stops now; the move to the character select with the new id
		// and the music's restart both wait for the intro's end callback.
		gameObject.SetActive(false);
		ClientViewConst._soundMgrCtrl.StopBgm();
		ClCvCommonInterface._sceneEvtUiCtrl.StartIntroSceneEvent(delegate
		{
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.CharSelectUi, new CharSelectSceneUiData(_accountId, null, false, -1), null));
			ClientViewConst._soundMgrCtrl.PlayBgm();
		});
	}

	private void HandleClickCancelBt()
	{
		Reset();
		LogInSceneUiCtrl logInSceneUiCtrl = _parentUiCtrl.GetComponent<LogInSceneUiCtrl>();
		if (logInSceneUiCtrl != null)
		{
			logInSceneUiCtrl.HandleClickCancelCreateAccountBt();
		}
		else
		{
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.LogInSceneUi, null, null));
		}
	}
}
