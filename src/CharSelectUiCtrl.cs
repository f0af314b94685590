using System;
using UnityEngine;

/// <summary>
/// The character select of a new player: a leader (LeaderDb), a name and an invite code that may stay empty, then the
/// country through the country choice, which hands the code back. The choice is sent; a refused one comes back here with
/// the server's reason, and a made player logs in and goes on as a returning player would.
/// </summary>
public class CharSelectUiCtrl : SceneUiCtrl
{
	public UILabel _leaderNameLb = null;
	public UIInput _playerNameIn = null;
	public UIInput _inviteCodeIn = null;
	public UILabel _errorMsgLb = null;

	// As the world server's rename allows
	private const int MAX_PLAYER_NAME_LENGTH = 10;

	private CharSelectSceneUiData _uiData;
	private int _leaderId = 0;

	private void Awake()
	{
		AwakeUi(UiId.CharSelectUi);
	}

	public override void ActivateAndUpdateAfterMove(IUiData uiData)
	{
		base.ActivateAndUpdateAfterMove(uiData);
		_uiData = uiData as CharSelectSceneUiData;
		_errorMsgLb.text = string.Empty;
		UpdateLeader(_leaderId);
	}

	void UpdateLeader(int leaderId)
	{
		LeaderDbData leaderDbData = LeaderDbMgr.Instance.GetLeaderDbData(leaderId);
		if (leaderDbData == null)
		{
			return;
		}
		_leaderId = leaderId;
		_leaderNameLb.text = CapDbMgr.GetCap(leaderDbData.nameCapId);
	}

	public void HandleClickPrevLeaderBt()
	{
		UpdateLeader(_leaderId - 1);
	}

	public void HandleClickNextLeaderBt()
	{
		UpdateLeader(_leaderId + 1);
	}

	public void HandleClickConfirmBt()
	{
		ClientViewConst._soundMgrCtrl.OneShotPlay("system_button");
		string playerName = _playerNameIn.text.Trim();
		long inviteCode = string.IsNullOrEmpty(_inviteCodeIn.text.Trim()) ? 0 : ClientViewFunc.decodePlayerId(_inviteCodeIn.text.Trim());
		if (playerName.Length == 0)
		{
			_errorMsgLb.text = CapDbMgr.GetCap("input_player_name");
			return;
		}
		if (playerName.Length > MAX_PLAYER_NAME_LENGTH)
		{
			_errorMsgLb.text = CapDbMgr.GetCap("over_max_player_name_length", MAX_PLAYER_NAME_LENGTH);
			return;
		}
		if (inviteCode < 0)
		{
			_errorMsgLb.text = CapDbMgr.GetCap("invalid_invite_code");
			return;
		}

		CharSelectSceneUiData charSelectSceneUiData = _uiData;
		int leaderId = _leaderId;
		WorldServerSelectCountryUiData worldServerSelectCountryUiData = new WorldServerSelectCountryUiData(delegate(EventArgs eventArgs)
		{
			ClCvEventMgr.ReqSelectCountryEventArgs reqSelectCountryEventArgs = eventArgs as ClCvEventMgr.ReqSelectCountryEventArgs;
			SendSelectChar(charSelectSceneUiData, new ClCvEventMgr.ReqSelectCharEventArgs(charSelectSceneUiData._accountId, leaderId, playerName, inviteCode, reqSelectCountryEventArgs._countryCode));
		}, true, charSelectSceneUiData);
		CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.WorldServer_SelectCountryUi, worldServerSelectCountryUiData, null));
	}

	// This screen has gone for the country choice when the choice is sent
	static void SendSelectChar(CharSelectSceneUiData uiData, ClCvEventMgr.ReqSelectCharEventArgs reqSelectCharEventArgs)
	{
		ClCvEventMgr.SendReqSelectCharEvent(reqSelectCharEventArgs, delegate(EventArgs eventArgs)
		{
			ClCvEventMgr.ResSelectCharEventArgs resSelectCharEventArgs = eventArgs as ClCvEventMgr.ResSelectCharEventArgs;
			if (resSelectCharEventArgs._errorCode != 0)
			{
				string cap = (resSelectCharEventArgs._errorCode == (int)Entity.ServerMigrationErrorCode.LEADER_NAME_IS_ALREADY) ? "leader_name_is_already_comment" : "input_player_name";
				CvEventMgr.SendMoveUiEvent(null, new CvEventMgr.MoveUiEventArgs(UiId.CharSelectUi, uiData, null));
				ClCvEventMgr.SendActivateMsgPopUpUiEvent(new ClCvEventMgr.ActivateMsgPopUpUiEventArgs(CapDbMgr.GetCap(cap)));
				return;
			}
			LogIn(uiData._missionId);
		});
	}

	// The saved account logs in again, now with its player made
	static void LogIn(int missionId)
	{
		int accountType = SaveMgr.LoadAccountType();
		string password = (accountType == (int)LoginType.LIVE_ACCOUNT) ? SaveMgr.LoadPassword() : null;
		ClCvEventMgr.SendReqLogInEvent(new ClCvEventMgr.ReqLogInEventArgs(accountType, SaveMgr.LoadAccountId(), false, password), delegate(EventArgs eventArgs)
		{
			ClCvEventMgr.ResLogInEventArgs resLogInEventArgs = eventArgs as ClCvEventMgr.ResLogInEventArgs;
			if (resLogInEventArgs._errorCode != 0)
			{
				ClientViewFunc.ActivateLoginErrorPopUp(resLogInEventArgs._errorCode);
				CvEventMgr.SendMoveUiEvent(null, new CvEventMgr.MoveUiEventArgs(UiId.LogInSceneUi, null, null));
			}
			else if (missionId != -1)
			{
				MissionUiData missionUiData = new MissionUiData(missionId, UiId.LogInSceneUi, BattleResultType.InvalidResultType, 0L, false, false, 0);
				CvEventMgr.SendMoveUiEvent(null, new CvEventMgr.MoveUiEventArgs(UiId.MissionUi, missionUiData, null));
			}
			else
			{
				CvEventMgr.SendMoveUiEvent(null, new CvEventMgr.MoveUiEventArgs(UiId.HomeUi, null, null));
			}
		});
	}
}
