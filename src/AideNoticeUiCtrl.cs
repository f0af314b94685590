using UnityEngine;

/// <summary>
/// The aide's word on the home screen: a greeting on the day's first connection, and nothing
/// otherwise.
/// </summary>
public class AideNoticeUiCtrl : UiCtrl
{
	public GameObject _noticeGo = null;
	public UILabel _noticeLb = null;

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);

		NGUITools.SetActive(_noticeGo, false);
	}

	public void UpdateUi(AideNoticeUiData aideNoticeUiData)
	{
		if (aideNoticeUiData._isDayConnect)
		{
			NGUITools.SetActive(_noticeGo, true);
			_noticeLb.text = CapDbMgr.GetCap("aide_notice_day_connect");
		}
		else
		{
			NGUITools.SetActive(_noticeGo, false);
		}
	}
}
