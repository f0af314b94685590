/*
 * Popup shown when migrating to a world server fails because an account name or leader name is
 * already taken. It shows the taken name and asks for a new one. The create button validates the
 * input and replaces only the conflicting name in the stored migration arguments. It then raises a
 * name-change event, resends the migration request with the stored callback, and closes. Failed
 * validation writes an error caption and clears the input, leaving the popup open.
 */
using System;
using UnityEngine;
using System.Text.RegularExpressions;

public class WorldServerOverlapNamePopUpUiCtrl : PopUpUiCtrl
{
	public UILabel _Title;
	public UILabel _Msg;
	
	public UIInput _AlreadyNameIn;
	public UILabel _AlreadyNameLb;
	
	public UIInput _NewNameIn;
	public UILabel _NewNameLb;
	

	public UILabel _ErrorMsgLb;
	
	
	private WorldServerOverlapNamePopUpUiData _uiData;
	
	public BoxCollider _collider;
	
	private void Awake()
	{
		AwakeUi(UiId.PopUpUi_WorldServerOverlapNamePopUpUi);
	}
	
	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);
		_uiData = uiData as WorldServerOverlapNamePopUpUiData;
	
		// Zero, the value this field keeps unless it is assigned after construction, leaves the
		// collider untouched.
		if(_uiData._forcedColliderZ != 0)
		{
			Vector3 center = _collider.center;
			_collider.center = new Vector3(center.x,center.y, _uiData._forcedColliderZ);
		}
		
		InsertTitleAndMsg();
		
		CheckOriginalAccountAndLeaderName();

		// The error label is cleared on each activation so an error from an earlier attempt
		// doesn't linger.
		_ErrorMsgLb.text = string.Empty;
		
		Vector3 prevPos = transform.localPosition;
		prevPos.z -= 450;
		transform.localPosition = new Vector3(prevPos.x, prevPos.y, prevPos.z);
	}
	
	private void InsertTitleAndMsg()
	{
		string title = string.Empty;
		string msg = string.Empty;
		// Only the two name-conflict types are handled. Any other type leaves the title and
		// message empty and the name labels unchanged.
		if(_uiData._errorType == WorldServerAlert.ACCOUNT_NAME_IS_ALREADY)
		{
			title = CapDbMgr.GetCap("account_name_is_already");
			
			string loginType = _uiData._loginType;
			// The login type string fills the account caption's placeholder.
			msg = CapDbMgr.GetCap("account_name_is_already_comment", loginType);
			
			_AlreadyNameLb.text = CapDbMgr.GetCap("account_name_already_exists");
			_NewNameLb.text = CapDbMgr.GetCap("account_name_new");
		}
		else if(_uiData._errorType == WorldServerAlert.LEADER_NAME_IS_ALREADY)
		{
			title = CapDbMgr.GetCap("leader_name_is_already");
			msg = CapDbMgr.GetCap("leader_name_is_already_comment");
			
			_AlreadyNameLb.text = CapDbMgr.GetCap("leader_name_already_exists");
			_NewNameLb.text = CapDbMgr.GetCap("leader_name_new");
		}
		
		_Title.text = title;
		_Msg.text = msg;
	}
	
	private void CheckOriginalAccountAndLeaderName()
	{
		if(_uiData._errorType == WorldServerAlert.ACCOUNT_NAME_IS_ALREADY)
		{
			_AlreadyNameIn.text = _uiData._worldServerMigrationEventArgs._accountName;
		}
		else if(_uiData._errorType == WorldServerAlert.LEADER_NAME_IS_ALREADY)
		{
			_AlreadyNameIn.text = _uiData._worldServerMigrationEventArgs._leaderName;
		}
	}
	
	public void HandleClickCreateAccountBt()
	{
		string accountName = _uiData._worldServerMigrationEventArgs._accountName;
		string leaderName = _uiData._worldServerMigrationEventArgs._leaderName;
		string password = _uiData._worldServerMigrationEventArgs._password;
		bool forced = _uiData._worldServerMigrationEventArgs._forced;
		
		bool isSuccess = false;
		
		if(_uiData._errorType == WorldServerAlert.ACCOUNT_NAME_IS_ALREADY)
		{
			// Account names are lowercased before validation and sending; leader names are kept as
			// typed.
			accountName = _NewNameIn.text.ToLower();
			leaderName = _uiData._worldServerMigrationEventArgs._leaderName;
			
			isSuccess = CheckAccount(accountName,_uiData._errorType);
		}
		else if(_uiData._errorType == WorldServerAlert.LEADER_NAME_IS_ALREADY)
		{
			leaderName = _NewNameIn.text;
			accountName = _uiData._worldServerMigrationEventArgs._accountName;
			
			isSuccess = CheckAccount(leaderName,_uiData._errorType);
		}
		
		// On failure, the typed name is cleared and the popup stays open. CheckAccount has already
		// written the error caption.
		if(isSuccess == false)
		{
			_NewNameIn.text = string.Empty;
			return;
		}
		
		// The name-change event is sent before the migration request, which carries the stored
		// callback for its reply.
		CvEventMgr.SendWorldServerOverlapNameEvent(new CvEventMgr.WorldServerOverlapNameEventArgs(accountName, leaderName, password, forced));
		
		ClCvEventMgr.SendReqStartWorldServerMigrationEvent(
		new ClCvEventMgr.ReqStartWorldServerMigrationEventArgs(accountName, leaderName, password, forced)
		, _uiData._cb);
		
		Deactivate();
	}
	
	private bool CheckAccount(string newName, int errorType)
	{
		bool isSuccess = false;
		
		string name = newName;
        name.ToLower();
		
		if(_uiData._errorType == WorldServerAlert.ACCOUNT_NAME_IS_ALREADY)
		{ // Account name
		
			// Accepts 4 to 14 ASCII letters or digits. For example, ab12 passes, abc is too short,
			// and ab_12 fails on the underscore.
			var rg = new Regex(@"^[0-9a-zA-Z]{4,14}$");
			bool isName = rg.IsMatch(name);
			
			if(isName == false)
			{
				string Cap = CapDbMgr.GetCap("account_create_rule");
				_ErrorMsgLb.text = Cap;
				
				return isSuccess = false;
			}
			else
			{
				return isSuccess = true;
			}
		}
		
		else if(_uiData._errorType == WorldServerAlert.LEADER_NAME_IS_ALREADY)
		{ // Nickname
			string cap = null;
			// Leader names must be 1 to 10 characters long. A name of 11 characters fails, and the
			// limit 10 is passed into the caption.
			if(name.Length == 0)
			{
				cap = CapDbMgr.GetCap("input_player_name");
				_ErrorMsgLb.text = cap;
				return isSuccess = false;
			}
			else if(name.Length > 10)
			{
				cap = CapDbMgr.GetCap("over_max_player_name_length", 10);
				_ErrorMsgLb.text = cap;
				return isSuccess = false;
			}
			else
			{
				return isSuccess = true;
			}
		}
		
		// Any other error type fails, so the create button clears the input without sending
		// anything.
		return isSuccess;
	}

	public void HandleClickCancelBt()
	{
		// The optional cancel callback runs before closing. Escape closes the popup without
		// running it.
		if(_uiData._cancelCb != null)
			_uiData._cancelCb();
		Deactivate();
	}

	public override void Deactivate()
	{
		base.Deactivate();
	}
	
	public override void Reset()
	{
		base.Reset();
		
		// Both name inputs are emptied so a reused popup starts blank.
		_AlreadyNameIn.text = string.Empty;
		_NewNameIn.text = string.Empty;
		
	}
	
	protected override void HandleEscapeKeyEvent()
	{
		base.HandleEscapeKeyEvent();
		Deactivate();
	}
}

public class WorldServerOverlapNamePopUpUiData : PopUpUiData
{
	public int _errorType;
	public string _loginType = string.Empty;

	public ClCvEventMgr.ReqStartWorldServerMigrationEventArgs _worldServerMigrationEventArgs;
	
	public EventHandlerWithArgs _cb;
	public CallbackType _cancelCb;
	
	public float _forcedColliderZ;
	
	public WorldServerOverlapNamePopUpUiData(int errorType, string loginType, ClCvEventMgr.ReqStartWorldServerMigrationEventArgs worldServerMigrationEventArgs, EventHandlerWithArgs cb = null, CallbackType cancelCb = null)
	: base(UiId.PopUpUi_WorldServerOverlapNamePopUpUi, false)
	{
		_errorType = errorType;
		_loginType = loginType;
		_worldServerMigrationEventArgs = worldServerMigrationEventArgs;
		_cb = cb;
		_cancelCb = cancelCb;
	}
}
