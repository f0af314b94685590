/*
 * Home notification icon whose OnClick override is empty, so clicks do nothing; Init just runs the
 * base Init.
 */
using UnityEngine;

public class Aide_NotificationIconUiCtrl : HomeNotificationIconUiCtrl
{
	public UITexture _aidePortraitTx;
	public SfxUiCtrl _aidePortraitSfx;

	public Aide_NotificationIconUiCtrl()
	{

    }

	public override void Init(IUiInitData initData = null)
    {
        base.Init(initData);  
    }

	protected override void OnClick()
    {
		
		
    }
}
