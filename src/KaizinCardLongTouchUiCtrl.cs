using UnityEngine;

/// <summary>
/// A kaizin card row that tells a tap from a long press (LongTouchCtrl): a tap runs LongTouchCtrl_ClickCb, a long
/// press shows the card's detail.
/// </summary>
public class KaizinCardLongTouchUiCtrl : IndicatedThumbUiCtrl
{
	protected KaizinCardInfoThumbUiCtrl _kaizinCardItemUiCtrl;

	private LongTouchCtrl _longTouchCtrl = new LongTouchCtrl();

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);
		_longTouchCtrl.Init(LongTouchCtrl_ClickCb, LongTouchCtrl_LongPressCb);
	}

	protected override void UpdateUiPerTick()
	{
		base.UpdateUiPerTick();
		_longTouchCtrl.Update();
	}

	protected virtual void OnClick()
	{
		_longTouchCtrl.OnClick();
	}

	void OnPress(bool isPressed)
	{
		_longTouchCtrl.OnPress(isPressed);
	}

	void OnDrag(Vector2 delta)
	{
		_longTouchCtrl.OnDrag(delta);
	}

	protected virtual void LongTouchCtrl_ClickCb()
	{
	}

	void LongTouchCtrl_LongPressCb()
	{
		PopUpUiData popUpUiData = new KaizinCardDetailInfoUiData(GetRootUiCtrl()._curSceneUiId, _kaizinCardItemUiCtrl._kaizinCardDataCv, null);
		CvEventMgr.SendActivatePopUpEvent(new CvEventMgr.ActivatePopUpEventArgs(popUpUiData));
	}
}
