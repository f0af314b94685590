using UnityEngine;

/// <summary>
/// Offers a normal item when something runs short: the message and how many the player has; yes uses one and
/// runs the data's yes callback (the item not there, the no callback after a message), no runs the no callback.
/// </summary>
public class NotEnoughNormalItemPopUpUiCtrl : PopUpUiCtrl
{
	public UILabel _msgLb;
	public UILabel _ownedCountLb;

	NotEnoughNormalItemPopUpUiData _uiData;

	void Awake()
	{
		AwakeUi(UiId.PopUpUi_NotEnoughNormalItem);
	}

	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);

		_uiData = uiData as NotEnoughNormalItemPopUpUiData;
		_msgLb.text = _uiData._msg;
		_ownedCountLb.text = CapDbMgr.GetCap("owned_count_x", _uiData._ownedCount);
	}

	public void HandleClickYesBt()
	{
		ClCvEventMgr.SendReqUseItemEvent(new ClCvEventMgr.UseItemEventArgs(_uiData._contentType, _uiData._normalItemDbId), eventArgs =>
		{
			Deactivate();
			if ((eventArgs as ClCvEventMgr.ResUseItemEventArgs)._errorCode == ClientErrorCode.NoError)
			{
				_uiData._yesCb();
			}
			else
			{
				ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(CapDbMgr.GetCap("not_enough_item"), _uiData._noCb);
			}
		});
	}

	public void HandleClickNoBt()
	{
		Deactivate();
		_uiData._noCb();
	}
}
