using UnityEngine;
using System;

/// <summary>
/// 미션 실패 UI.
/// </summary>
public class MissionFailUiCtrl : PopUpUiCtrl
{
	public UILabel _consumeEcBtLb; // 소비 EC 버튼 레이블.
	public UILabel _consumeEcDescLb; // 소비 EC 설명 레이블.
	public UILabel _requiredEcTitleLb; // 필요 EC 타이틀 레이블.
	public UILabel _requiredEcLb; // 필요 EC 레이블.
	public UILabel _curEcTitleLb; // 현재 EC 타이틀 레이블.
	public UILabel _curEcLb; // 현재 EC 레이블.	
	public UILabel _confirmBtLb; // 확인 버튼 레이블.
	public UILabel _confirmCautionLb; // 확인 주의 레이블.

	int _curEnergy; // 현재 에너지.
	int _missionId; // 미션 Id.

	MissionFailUiData _uiData;

	void Awake()
	{
		// Init.
		AwakeUi( UiId.PopUpUi_MissionFail );
	}

	/// <summary>
	/// 초기화 한다.
	/// </summary>
	public override void Init( IUiInitData initData )
	{
		base.Init( initData );
	}

	/// <summary>
	/// 활성화하고 UI을 갱신한다.
	/// </summary>
	public override void ActivateAndUpdateUi( PopUpUiData uiData, CallbackType deactivateCb )
	{		
		base.ActivateAndUpdateUi( uiData, deactivateCb );

		_uiData = uiData as MissionFailUiData;

		// The response callback writes _curEnergy and _missionId. UpdateUi below reads them, so it
		// shows the values from the last response that has arrived when it runs.
		ClCvEventMgr.SendReqGetInfoEvent_MissionFailUi( ( System.EventArgs eventArgs ) =>
		{
			ClCvEventMgr.ResGetInfoEvent_MissionFailUiArgs args = eventArgs as ClCvEventMgr.ResGetInfoEvent_MissionFailUiArgs;
			_curEnergy = args._curEnergy;
			_missionId = args._missionId;
		} );
		// If the response comes later, the labels keep the energy and mission Id from the previous
		// activation until UpdateUi runs again.
		UpdateUi();
	}

	public void UpdateUi()
	{
		_consumeEcBtLb.text = CapDbMgr.GetCap( "consume_akugo_bt" );
		_consumeEcDescLb.text = CapDbMgr.GetCap( "consume_akugo_desc" );		
		_requiredEcTitleLb.text = CapDbMgr.GetCap( "required_akugo_title" );
		// The required energy depends on both the mission Id from the server and the mission level
		// passed in through the pop-up data.
		int requiredEnergy = ClCvCommonInterface.Instance._clCtrl.GetReqEnergy( _missionId, _uiData._missionLv );
	    _requiredEcLb.text = requiredEnergy.ToString();				
		_curEcTitleLb.text = CapDbMgr.GetCap( "cur_akugo_title" );						
		_curEcLb.text = _curEnergy.ToString();
		_confirmBtLb.text = CapDbMgr.GetCap( "mission_fail_confirm_bt" );
		_confirmCautionLb.text = CapDbMgr.GetCap( "mission_fail_confirm_desc" );
	}

	/// <summary>
	/// 비활성화한다.
	/// </summary>
	public override void Deactivate()
	{
		base.Deactivate();
	}

	/// <summary>
	/// 에너지로 부터 회수 버튼 클릭 CB 처리.
	/// </summary>
	public void HandleClickRecoverFromEnergyBtEvent()
	{
		// 사운드 재생.
		ClientViewConst._soundMgrCtrl.OneShotPlay( "inventory_allheal" );

		// The reply goes to HandleResResurrectFromEnergyEvent, which closes this pop-up before it
		// branches.
		ClCvEventMgr.SendReqResurrectFromEnergyEvent( null, HandleResResurrectFromEnergyEvent );
	}

	/// <summary>
	/// 에너지에서의 부활 응답 이벤트를 처리한다.
	/// </summary>
	private void HandleResResurrectFromEnergyEvent( System.EventArgs eventArgs )
	{
		ClCvEventMgr.ResResurrectFromEnergyEventArgs args	= eventArgs as ClCvEventMgr.ResResurrectFromEnergyEventArgs;

		// The pop-up is closed first, so any follow-up pop-up opened below is queued on top of a
		// closed one.
		Deactivate();

		if( args._notEnoughEnergy )
		{
			string msg				= string.Empty;
			int	energyPotionCount	= args._energyPotionCount;

			// With at least one potion, the player is offered a potion; with none, only a message
			// that leads back.
			if( 0 < energyPotionCount )
			{
				Entity.ContentType contentType	= ClientCommonFunc.GetContentTypeByMissionDbId( _missionId );

				// 에너지풀 사용.
				msg			= CapDbMgr.GetCap( "not_enough_energy_use_portion" );
				PopUpUiData data	= new NotEnoughNormalItemPopUpUiData( msg, 1, energyPotionCount, contentType, ()=>
				{		
					// SPIN_READY 상태로 변경시킨다. => 스핀끝나면 Auto 스핀을 실행한다.
					_uiData._missionUiCtrl._cmUiCtrl.GetStateMgr().SetState( SmUiState_Index.SPIN_READY );

					// The retry passes no reply handler, so a second shortage on this request
					// shows nothing further.
					ClCvEventMgr.SendReqResurrectFromEnergyEvent( null, null );
				}
				, () =>
				{
					// 돌아가기.
					CvEventMgr.SendClickMissionFailUiConfirmBtEvent( null );
				}
				);

				CvEventMgr.SendActivateQueuedPopUpUiEvent( new CvEventMgr.ActivateQueuedPopUpUiEventArgs( data, null ) );
			}
			else
			{
				// 아이템 없음.
				msg			= CapDbMgr.GetCap( "not_enough_item" );
				ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi( msg, delegate() {
					
					// 돌아가기.
					CvEventMgr.SendClickMissionFailUiConfirmBtEvent( null );
				}, false );
			}
		}
		else
		{
			// SPIN_READY 상태로 변경시킨다. => 스핀끝나면 Auto 스핀을 실행한다.
			_uiData._missionUiCtrl._cmUiCtrl.GetStateMgr().SetState( SmUiState_Index.SPIN_READY );

			// 에너지 소비.
			CvEventMgr.SendConsumeEnergyEvent( null );
		}
	}

	/// <summary>
	/// 취소 버튼 클릭 CB 처리.
	/// </summary>
	public void HandleClickCancelBtEvent()
	{
		Deactivate();

		// Cancel raises the same confirm event that the shortage pop-ups use to go back.
		CvEventMgr.SendClickMissionFailUiConfirmBtEvent( null );
	}	

	/// <summary>
	/// 테스트용으로 초기화한다.
	/// </summary>
	protected override void InitForTest()
	{
		base.InitForTest();

		// Calls Init and Activate with no arguments. These overloads come from the base class.
		Init();
		Activate();
		UpdateUi();
	}
}
