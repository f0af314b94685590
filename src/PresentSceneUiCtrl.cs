using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The gift box: the gifts that the server holds for the player, one PresentContentsUiCtrl row
/// each, whose accept button (AcceptBt0, AcceptBt1... in the list's order) takes the gift; the
/// list is asked for again after each accept.
/// </summary>
public class PresentSceneUiCtrl : SceneUiCtrl
{
	public UILabel _titleLb = null;
	public UILabel _emptyLb = null;
	public PrefabLoader _presentContentsUiPl = null;

	private List<GameObject> _presentContentsUiList = new List<GameObject>();
	private List<GiftCvData> _giftCvDataList = new List<GiftCvData>();

	private void Awake()
	{
		AwakeUi(UiId.PresentSceneUi);
	}

	public override void ActivateAndUpdateAfterMove(IUiData uiData)
	{
		base.ActivateAndUpdateAfterMove(uiData);
		_titleLb.text = CapDbMgr.GetCap("present_title");
		RequestGifts();
	}

	void RequestGifts()
	{
		ClCvEventMgr.SendReqGetGiftsEvent(null, HandleResGetGiftsEvent);
	}

	void HandleResGetGiftsEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ResGetGiftsEventArgs resGetGiftsEventArgs = eventArgs as ClCvEventMgr.ResGetGiftsEventArgs;
		List<GiftCvData> giftCvDataList = resGetGiftsEventArgs._giftBoxList ?? new List<GiftCvData>();
		// A gift with no reward has nothing to show or take
		giftCvDataList = giftCvDataList.FindAll(gift => gift._rewards.Count > 0);

		_giftCvDataList = giftCvDataList;
		_emptyLb.text = (giftCvDataList.Count == 0) ? CapDbMgr.GetCap("present_empty") : string.Empty;

		_presentContentsUiPl.GetGoList(giftCvDataList.Count, _presentContentsUiList);
		for (int i = 0; i < giftCvDataList.Count; i++)
		{
			Transform acceptBt = _presentContentsUiList[i].transform.Find("AcceptBt");
			if (acceptBt == null)
			{
				acceptBt = _presentContentsUiList[i].transform.Find("AcceptBt" + i);
			}
			if (acceptBt != null)
			{
				acceptBt.gameObject.name = "AcceptBt" + i;
			}
			PresentContentsUiCtrl presentContentsUiCtrl = _presentContentsUiList[i].GetComponent<PresentContentsUiCtrl>();
			presentContentsUiCtrl.Init();
			presentContentsUiCtrl.ActivateAndUpdateUi(giftCvDataList[i], HandleAcceptGift);
		}
	}

	// A costume that an accepted gift gave is shown in full (the costume reward pop-up)
	void HandleAcceptGift(ClCvEventMgr.ResAcceptGiftEventArgs eventArgs)
	{
		if (eventArgs._removedGifts != null)
		{
			foreach (GiftCvData giftCvData in _giftCvDataList.FindAll(gift => eventArgs._removedGifts.Contains(gift._id)))
			{
				foreach (RewardQuantityCvData reward in giftCvData._rewards.FindAll(r => r._type == (int)RewardType.CostumeCard))
				{
					CostumeDataCv costumeDataCv = new CostumeDataCv(reward._id, false, 0, reward._leaderId, giftCvData._time);
					CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(new CostumeRewardUiData(UiId.PopUpUi_CostumeReward, costumeDataCv)));
				}
			}
		}
		RequestGifts();
	}

	public void HandleClickBackBt()
	{
		ClientViewConst._soundMgrCtrl.OneShotPlay("system_button");
		CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.HomeUi, null, null));
	}

	protected override void HandleEscapeKeyEvent()
	{
		base.HandleEscapeKeyEvent();
		if (GetRootUiCtrl().CanMoveUiByEscapeKey() == false)
		{
			return;
		}
		CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.HomeUi, null, null));
	}
}
