/*
 * Lets the player pick Normal, Hard or Superhard from three buttons, opening a mode up to one
 * level past the cleared level. Activation requests inventory extension info and fills the buttons
 * only when the reply arrives; a click closes the popup and enters the mission in that mode.
 */
using UnityEngine;
using System;

/// <summary>
/// 스테이지 모드 선택팦꾸.
/// </summary>
public class MissionModeSelectPopUpUiCtrl : PopUpUiCtrl 
{
	public MissionModeSelectPopUpUiBtnCtrl[] _modeButtonList; // 미션 모드 선택 버튼 리스트.
	public SimpleButtonCtrl _closeBt; // 닫기 버튼.
	MissionModeSelectPopUpUiData _uiData;

	void Awake()
	{
		// Init.
		AwakeUi(UiId.PopUpUi_MissionModeSelectPopUpUi);
	}

	/// <summary>
	/// UI를 활성화 시킨다.
	/// </summary>
	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);

		_uiData = uiData as MissionModeSelectPopUpUiData;

		// The reply's arguments are ignored; it only triggers the refresh.
		ClCvEventMgr.SendReqInvenExtensionInfo(delegate( System.EventArgs eventArgs )
		{
			UpdateUi();
		});
	}

	private void UpdateUi()
	{
		MissionDbData missionDbData	= MissionDbMgr.Instance.GetMissionDbData(_uiData._missionId);

		// Index i is both the button slot and the level passed to GetReqEnergy and
		// GetCalcExchangeRate; clearMoneyList needs at least three entries.
		for ( int i = 0; i < 3; i++ )
		{
			int clearRewardMoney			= missionDbData.clearMoneyList[i];

			int reqEnergy			= ClCvCommonInterface.Instance._clCtrl.GetReqEnergy( _uiData._missionId, i );

			string clearRewardCoin = CapDbMgr.GetCap("owned_count_x", missionDbData.GetCalcExchangeRate(i));

			MissionModeSelectPopUpUiBtnData uiData	= new MissionModeSelectPopUpUiBtnData(clearRewardMoney, reqEnergy, clearRewardCoin);
			MissionModeSelectPopUpUiBtnCtrl	btCtrl	= _modeButtonList[ i ];

			btCtrl.UpdateUi(uiData);

			// A mode is open when its index is at most cleared level + 1; with _clearedMissionLv
			// 0, modes 0 and 1 are enabled and mode 2 is greyed.
			if ( i <= ( _uiData._clearedMissionLv + 1 ) )
			{
				btCtrl.Enable();
			}
			else
			{
				btCtrl.Disable();
			}
		}
	}

	/// <summary>
	/// 기본 버튼 핸들러.
	/// </summary>
	public override void DefaultButtonHandler( UiCtrl sender )
	{
		// Each branch repeats the unlock test, so a click on a greyed button does nothing; the
		// popup closes before the mission is entered.
		if ( sender.Equals( _modeButtonList[ 0 ] ) )
		{
			if ( 0 <= ( _uiData._clearedMissionLv + 1 ) )
			{
				Deactivate();
				_uiData._missionListItemUiCtrl.EnterMission((int)MissionMode.Normal);

				ClientViewConst._soundMgrCtrl.OneShotPlay( "system_comfirm" );
			}
		}
		if ( sender.Equals( _modeButtonList[ 1 ] ) )
		{
			if ( 1 <= ( _uiData._clearedMissionLv + 1 ) )
			{
				Deactivate();
				_uiData._missionListItemUiCtrl.EnterMission((int)MissionMode.Hard);

				ClientViewConst._soundMgrCtrl.OneShotPlay( "system_modfever" );
			}
		}
		if ( sender.Equals( _modeButtonList[ 2 ] ) )
		{
			if ( 2 <= ( _uiData._clearedMissionLv + 1 ) )
			{
				Deactivate();
				_uiData._missionListItemUiCtrl.EnterMission((int)MissionMode.Superhard);

				ClientViewConst._soundMgrCtrl.OneShotPlay( "system_modfinal" );
			}
		}
		if ( sender.Equals( _closeBt ) )
		{
			Deactivate();
		}
	}

	/// <summary>
	/// UI를 잠군다.
	/// </summary>
	private void LockUi( GameObject uiObj, bool lockUi, int buttonIndex )
	{
		// Collects widgets including inactive ones and hides each when lockUi is true; false
		// changes nothing.
		UIWidget[] widgets = uiObj.GetComponentsInChildren< UIWidget >( true );
		foreach ( UIWidget widget in widgets )
		{
			if( lockUi )
			{
				widget.gameObject.SetActive( false );
			}
		}
	}

	protected override void HandleEscapeKeyEvent()
	{
		base.HandleEscapeKeyEvent();

		Deactivate();
	}
}
