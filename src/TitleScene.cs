/*
 * Handles game server switching on the title screen. Both handlers change the nation type, request
 * a version check and, in its callback, copy the returned game server url and link urls into
 * client constants. A server change also clears the saved account and answers the view. The
 * old-user path instead forces the Old nation type first and shows a warning popup.
 */
using System;
using JsonFx.Json;

// タイトル画面
public class TitleScene : Scene
{
	public TitleScene(ClientLogic clientLogic)
		: base(clientLogic, SceneId.TitleScene)
	{
	}

	public override void Init()
	{
		base.Init();
	}

	public override void InitHandler()
	{
		base.InitHandler();
		ClCvEventMgr.HandleChangGameServerEvent = HandleChangGameServerEvent;
		ClCvEventMgr.HandleOldUserGameServerEvent = HandleOldUserGameServerEvent;
	}

	private void HandleReqLoggedResultEvent(EventArgs eventArgs)
	{
	}

	private void HandleChangGameServerEvent(EventArgs eventArgs)
	{
		ClientConstDataMgr.Instance.ChangeNationType();
		SaveMgr.AccountClear();
		ClSvEventMgr.Instance.SendCheckVersion(_ => {
			ClientConstDataMgr.Instance._gameServerUrl = _.gameServerUrl;
			ClientViewConst._urlData._cafeUrl = _.cafeUrl;
			ClientViewConst._urlData._snsUrl = _.snsUrl;
			ClientViewConst._urlData._fbInviteBanner = _.fbInviteBanner;
			ClientViewConst._urlData._lostAccountUrl = _.lostAccountUrl;
			ClCvEventMgr.SendResChangGameServerEvent(null);
		});
	}

	private void HandleOldUserGameServerEvent(EventArgs eventArgs)
	{
	    // Set before ChangeNationType, so that call runs with Old in place.
	    ClientConstDataMgr.Instance._curNationType = NationType.Old;
		ClientConstDataMgr.Instance.ChangeNationType();
		ClSvEventMgr.Instance.SendCheckVersion(_ => {
			ClientConstDataMgr.Instance._gameServerUrl = _.gameServerUrl;
			ClientViewConst._urlData._cafeUrl = _.cafeUrl;
			ClientViewConst._urlData._snsUrl = _.snsUrl;
			ClientViewConst._urlData._fbInviteBanner = _.fbInviteBanner;
			ClientViewConst._urlData._lostAccountUrl = _.lostAccountUrl;
			// 旧端末限定の警告を表示
			string warningMsg = CapDbMgr.GetCap("olduser_jpn_warning1");
			ClCvEventMgr.SendActivateMsgPopUpUiEvent(new ClCvEventMgr.ActivateMsgPopUpUiEventArgs(warningMsg));
		});
	}
}
