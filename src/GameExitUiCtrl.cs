/*
 * Exit confirmation pop-up that also previews the next daily attendance reward in a stamp
 * thumbnail. Confirm calls UnityToAndroid.RalratiaActivityExit; cancel and escape just close the
 * pop-up.
 */
using UnityEngine;

public class GameExitUiCtrl : PopUpUiCtrl
{
	// inspector
	public PrefabSlot _DailyStampUiPs;
	public UILabel	_RewardNameLb;
	private DailyStampThumbUiCtrl _dailyStampUiCtrl;	

	private void Awake()
	{
		AwakeUi(UiId.PopUpUi_GameExit);
	}

	public override void Init()
	{
		base.Init();
		// Cached in Init; UpdateUi uses its icon texture and stamp sprite.
		this._dailyStampUiCtrl = this._DailyStampUiPs._go.GetComponent<DailyStampThumbUiCtrl>();
	}

	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);		
		this.UpdateUi();
	}

	public void UpdateUi()
	{		
		string rewardName = null;
		string rewardIconPath = null;
		
		Entity.AttendCalendar attendInfo = ClCvCommonInterface.Instance._clCtrl.GetAttendCalendar();
		if (attendInfo != null)
		{		
			int todayAttendCnt = attendInfo.attendCnt;
			// attendCnt is used as an index into the reward list, so 3 attendances and 7 rewards
			// show rewards[3], the fourth entry. A missing calendar or an index past the end
			// leaves the name null and falls back to the invalid-reward icon.
			if (todayAttendCnt<attendInfo.rewards.Count)
			{
				Entity.RewardQuantity reward = attendInfo.rewards[todayAttendCnt];
				rewardIconPath = ClientViewFunc.GetRewardIconPath(reward.type, reward.id, out rewardName);
			}
		}
		
		if (rewardIconPath == null)
			rewardIconPath = RewardTypeDbMgr.Instance.GetInvalidRewardIconPath();		
		
		this._RewardNameLb.text = rewardName;
		SpriteLoader.LoadSprite(this._dailyStampUiCtrl._rewardIconTx, rewardIconPath);

		// 아직 수령한 적이 없는 스탬프이므로 미수령 도장 표시 x
		this._dailyStampUiCtrl._stampSp.gameObject.SetActive(false);
	}

	protected override void HandleEscapeKeyEvent()
	{
		base.HandleEscapeKeyEvent();
		this.Deactivate();
	}
		
	private void HandleClickConfirmBt()
	{
		UnityToAndroid.RalratiaActivityExit();
	}
	
	private void HandleClickCancelBt()
	{
		this.Deactivate();
	}
}
