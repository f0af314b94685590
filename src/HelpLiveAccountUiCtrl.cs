/*
 * Helps a player recover a live account. One button sends the device UUID to /front/findAccount,
 * shows the returned account type in _InfoMessage and puts the returned id into the id field.
 * Another button checks the typed password and posts it to /front/changePassword together with the
 * id, nickname and UUID. Server replies arrive later through ClientResource.Post callbacks. Cancel
 * clears the inputs and returns control to the parent LogInSceneUiCtrl.
 */
using Entity;
using JsonFx.Json;
using System;
using System.Text.RegularExpressions;
using UnityEngine;

public class HelpLiveAccountUiCtrl : UiCtrl
{
	/// <summary>
	/// Filled from the lookup reply by SetAccountIdUserInput, and read back in lowercase when the
	/// password change is sent.
	/// </summary>
	public UIInput _AccountIdIn;

	public UIInput _NicknameIn;

	public UIInput _PasswordIn;

	public UIInput _PasswordCheckIn;

	/// <summary>
	/// Shows the looked-up account type; Reset does not clear it.
	/// </summary>
	public UILabel _InfoMessage;

	private static OnRecvCallback _recvCallback;

	private void Awake()
	{
		base.AwakeUi(UiId.HelpLiveAccountUi);
	}

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);
	}

	public override void Reset()
	{
		base.Reset();
		// Clears all four text inputs after the base reset, so the screen starts empty when it is
		// shown again.
		this._AccountIdIn.text = string.Empty;
		this._NicknameIn.text = string.Empty;
		this._PasswordIn.text = string.Empty;
		this._PasswordCheckIn.text = string.Empty;
	}

	public void HandleClickFindMyAccountBt()
	{
		FindAccountParam findAccountParam = new FindAccountParam();
		findAccountParam.uuid = UnityToAndroid.getUUID();
		// The request carries only the device UUID, and the reply callback runs later, so this
		// method returns before the label or the id field changes.
		ClientResource.Post(ClientResource.GetUri("/front/findAccount", new object[0]), findAccountParam, delegate(Response res)
		{
			FindAccountResult findAccountResult = JsonReader.Deserialize<FindAccountResult>(res.recvString);
			string empty = string.Empty;
			string empty2 = string.Empty;
			// For idType 0, 1, 3 and 4, a caption key is inserted into the
			// help_live_account_your_type_is caption; 2 writes fixed text; any other value leaves
			// the label as it was.
			switch (findAccountResult.idType)
			{
			case 0:
				empty = CapDbMgr.GetCap("login_guest", new object[0]);
				empty2 = CapDbMgr.GetCap("help_live_account_your_type_is", new object[]
				{
					empty
				});
				this._InfoMessage.text = empty2;
				break;
			case 1:
				empty = CapDbMgr.GetCap("ralratia_account", new object[0]);
				empty2 = CapDbMgr.GetCap("help_live_account_your_type_is", new object[]
				{
					empty
				});
				this._InfoMessage.text = empty2;
				break;
			case 2:
				this._InfoMessage.text = "IxnoRixAccount";
				break;
			case 3:
				empty = CapDbMgr.GetCap("facebook_account", new object[0]);
				empty2 = CapDbMgr.GetCap("help_live_account_your_type_is", new object[]
				{
					empty
				});
				this._InfoMessage.text = empty2;
				break;
			case 4:
				empty = CapDbMgr.GetCap("kaizin_rumble_account", new object[0]);
				empty2 = CapDbMgr.GetCap("help_live_account_your_type_is", new object[]
				{
					empty
				});
				this._InfoMessage.text = empty2;
				break;
			default:
				break;
			}
			// Runs for every idType; a null or empty accountId leaves the typed id in place.
			this.SetAccountIdUserInput(findAccountResult.accountId);
		});
	}

	public void HandleClickMenToMenRequestBt()
	{
		Application.OpenURL(ClientViewConst._data.ChinaSupportWebUrl);
	}

	public void HandleClickRequestFastBt()
	{
		string text = this.GetAccountIdUserInput();
		// Only the account id is lowercased; the nickname and password are sent as typed.
		text = text.ToLower();
		string passwordUserInput = this.GetPasswordUserInput();
		string passwordCheckUserInput = this.GetPasswordCheckUserInput();
		string nickNameUserInput = this.GetNickNameUserInput();
		string empty = string.Empty;
		empty = UnityToAndroid.getUUID();
		// The match check comes first, so mismatched entries never reach the pattern rules.
		if (passwordUserInput != passwordCheckUserInput)
		{
			string cap = CapDbMgr.GetCap("password_not_same", new object[0]);
			ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(cap, null, false);
		}
		else
		{
			// Stage one allows 4 to 14 letters or digits. Stage two also needs a letter, a digit
			// and at least 6 characters. For example, ab_1 fails stage one, ab12 and abcdef fail
			// stage two, and abc123 passes.
			Regex regex = new Regex("^[0-9a-zA-Z]{4,14}$");
			bool flag = regex.IsMatch(passwordUserInput);
			if (!flag)
			{
				string cap2 = CapDbMgr.GetCap("password_create_rule", new object[0]);
				ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(cap2, null, false);
			}
			else
			{
				regex = new Regex("[a-zA-Z]");
				bool flag2 = regex.IsMatch(passwordUserInput);
				regex = new Regex("[0-9]");
				bool flag3 = regex.IsMatch(passwordUserInput);
				regex = new Regex("^[0-9a-zA-Z]{6,14}$");
				bool flag4 = regex.IsMatch(passwordUserInput);
				if (flag2 && flag3 && flag4)
				{
					ChangePasswordParam changePasswordParam = new ChangePasswordParam();
					changePasswordParam.accountId = text;
					changePasswordParam.nickname = nickNameUserInput;
					changePasswordParam.uuid = empty;
					changePasswordParam.passwd = passwordUserInput;
					ClientResource.Post(ClientResource.GetUri("/front/changePassword", new object[0]), changePasswordParam, delegate(Response res)
					{
						ChangePasswordResult changePasswordResult = JsonReader.Deserialize<ChangePasswordResult>(res.recvString);
						// Any reply without isSuccess shows the same failure caption, whatever the
						// cause.
						if (changePasswordResult.isSuccess)
						{
							string cap3 = CapDbMgr.GetCap("password_confirm", new object[0]);
							ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(cap3, null, false);
						}
						else
						{
							string cap4 = CapDbMgr.GetCap("help_live_account_fast_fail", new object[0]);
							ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(cap4, null, false);
						}
					});
				}
				else
				{
					string cap5 = CapDbMgr.GetCap("password_not_correctly", new object[0]);
					ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(cap5, null, false);
				}
			}
		}
	}

	public void HandleClickCancelBt()
	{
		this.Reset();
		this._parentUiCtrl.GetComponent<LogInSceneUiCtrl>().HandleClickCancelCreateAccountBt();
	}

	private string GetAccountIdUserInput()
	{
		return this._AccountIdIn.text;
	}

	private string GetPasswordUserInput()
	{
		return this._PasswordIn.text;
	}

	private string GetPasswordCheckUserInput()
	{
		return this._PasswordCheckIn.text;
	}

	private string GetNickNameUserInput()
	{
		return this._NicknameIn.text;
	}

	private void SetAccountIdUserInput(string userId)
	{
		// Keeps the typed id when the server returns no id.
		if (string.IsNullOrEmpty(userId))
		{
			return;
		}
		this._AccountIdIn.text = userId;
	}
}
