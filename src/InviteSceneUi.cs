/*
 * Sets up the invite screen each time it is entered. It gives every sharing button the native
 * plugin, loads the event banner and share icons, and shows the encoded invite code and
 * invited-friend count. It then turns on exactly one store button for the platform. The share
 * buttons read the code from _inviteCodeLb, so this label is filled on each entry. Escape returns
 * to the home screen when the root controller allows it.
 */
using UnityEngine;

public class InviteSceneUi : SceneUiCtrl {
	// ボタンの配列オブジェクト
	public GameObject _buttonListObj;
	// AppStoreボタン
	private InviteScene_AppStore_BtCtrl _appstoreBtCtrl;
	// PlayStoreボタン
	private InviteScene_PlayStore_BtCtrl _playstoreBtCtrl;
	// TStoreボタン
	private InviteScene_TStore_BtCtrl _tstoreBtCtrl;
	// LINEボタン
	private InviteScene_Line_BtCtrl _lineBtCtrl;
	
	//邀請碼
	public UILabel _inviteCodeLb;
	//邀請朋友數
	public UILabel _invitedFriendCountLb;
	//Banner圖片
	public UITexture _eventBannerTx;
	//獎勵卡片
	public UITexture _rewardCardTx;
	//AppStoreicon
	public UITexture _appStoreIconTx;
	//PlayStoreicon
	public UITexture _playStoreIconTx;
	//TStoreicon
	public UITexture _tStoreIconTx;
	//faceBookicon
	public UITexture _faceBookIconTx;
	//smsicon
	public UITexture _smsIconTx;
	//emailicon
	public UITexture _eMailIconTx;
	//LINEicon
	public UITexture _lineIconTx;
	
	// LINE名前
	public UILabel _lineLb;

	// ストア名
	public UILabel _storeNameLb;

	//邀請碼
	[HideInInspector]
	public long _inviteCodeNum = -1;
	
	public InviteSceneUi() {
	}
	
	void Awake() {
		AwakeUi(UiId.InviteSceneUi);
	}
	
	public override void Init(IUiInitData initData = null) {
		base.Init(initData);
	}
	
	protected override void HandleEscapeKeyEvent() {
		base.HandleEscapeKeyEvent();
		// The base handler runs first, and the move to HomeUi happens only when the root
		// controller's CanMoveUiByEscapeKey returns true.
		if (GetRootUiCtrl().CanMoveUiByEscapeKey()) {
			// ホームへ戻る
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.HomeUi));
		}
	}
	
	// 移動開始時から最後まで
	public override void ActivateAndUpdateAfterMove(IUiData uiData) {
		base.ActivateAndUpdateAfterMove(uiData);

		//ボタン群制御モジュールの初期化
		InviteScene_BtCtrl[] btms = _buttonListObj.GetComponentsInChildren<InviteScene_BtCtrl>(true);
		// Passing true also returns buttons on inactive children. Store and LINE controllers are
		// stored by exact type match, so a subclass is not picked up, and every button of any kind
		// receives the root's plugin.
		foreach(InviteScene_BtCtrl bt in btms){
			if( bt.GetType() == typeof(InviteScene_AppStore_BtCtrl) ){
				_appstoreBtCtrl = bt as InviteScene_AppStore_BtCtrl;
			}
			if( bt.GetType() == typeof(InviteScene_PlayStore_BtCtrl) ){
				_playstoreBtCtrl = bt as InviteScene_PlayStore_BtCtrl;
			}
			if( bt.GetType() == typeof(InviteScene_TStore_BtCtrl) ){
				_tstoreBtCtrl = bt as InviteScene_TStore_BtCtrl;
			}
			if( bt.GetType() == typeof(InviteScene_Line_BtCtrl) ){
				_lineBtCtrl = bt as InviteScene_Line_BtCtrl;
			}
			bt._plugin = GetRootUiCtrl()._inviteScenePlugin;
		}


		// ----------------- ローディングしている間に各コンポネントを更新させる処理をしておく -----------------
		int liveEventAssetId = ClCvCommonInterface.Instance._clCtrl.GetLiveEventAssetId((byte) LiveEventType.Invitation);

		// The invitation event's asset id selects the row; the banner path is its bannerIconPath
		// with the country postfix appended.
		LiveEventDbData liveEventDbData = LiveEventDbMgr.Instance.GetLiveEventDbData(liveEventAssetId);

		// Banner画像のパスを作る
		string bannerFilePath = string.Format("{0}{1}"
		                                      , liveEventDbData.bannerIconPath
		                                      , ResPostFixDbMgr.GetPostFix(ClientViewConst._setupData._country));

		// バナー画像を取得
		SpriteLoader.LoadSprite(this._eventBannerTx, bannerFilePath);


		// Facebookアイコンロード
		SpriteLoader.LoadSprite(this._faceBookIconTx, ResourcesDbMgr.GetPath("facebook"));
		
		// SMSアイコンロード
		SpriteLoader.LoadSprite(this._smsIconTx, ResourcesDbMgr.GetPath("SMS"));
		
		// Mailアイコンロード
		SpriteLoader.LoadSprite(this._eMailIconTx, ResourcesDbMgr.GetPath("Email"));

		// Lineアイコンロード
		SpriteLoader.LoadSprite(this._lineIconTx, ResourcesDbMgr.GetPath("line"));




		// Code表示
		long playerId = ClCvCommonInterface.Instance._clCtrl.GetPlayerId();
		// The label holds the encoded id that the share buttons send, while _inviteCodeNum keeps
		// the raw player id.
		this._inviteCodeLb.text = ClientViewFunc.encodePlayerId(playerId);
		this._inviteCodeNum = playerId;

		// 招待した友達数
		int invitedFriendCount = 0;

		invitedFriendCount = ClCvCommonInterface.Instance._clCtrl.GetInvitedFriendCount();

		// 招待した友達数更新
		this._invitedFriendCountLb.text = CapDbMgr.GetCap("invite_scene_invited_friend_count", invitedFriendCount);


		// ストアボタン初期化
		this._appStoreIconTx.gameObject.SetActive(false);
		// All three store icons and buttons start off so that only the branch below turns one back
		// on; each of these controllers has to have been found in the loop above.
		this._appstoreBtCtrl.enabled = false;
		this._playStoreIconTx.gameObject.SetActive(false);
		this._playstoreBtCtrl.enabled = false;
		this._tStoreIconTx.gameObject.SetActive(false);
		this._tstoreBtCtrl.enabled = false;

		// 直リンク切り替え
		if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.OSXPlayer) {
			this._appStoreIconTx.gameObject.SetActive(true);
			SpriteLoader.LoadSprite(this._appStoreIconTx, ResourcesDbMgr.GetPath("appstore"));
			this._storeNameLb.text = CapDbMgr.GetCap("invite_scene_appstore");
			this._appstoreBtCtrl.enabled = true;
		} else if (ClientConstDataMgr.Instance._marketType == MarketType.Tstore) {
			// On the TStore market the LINE button, icon and label are hidden as well, and neither
			// other branch turns them back on.
			this._tStoreIconTx.gameObject.SetActive(true);
			SpriteLoader.LoadSprite(this._tStoreIconTx, ResourcesDbMgr.GetPath("tstore"));
			this._storeNameLb.text = CapDbMgr.GetCap("invite_scene_tstore");
			this._tstoreBtCtrl.enabled = true;

			NGUITools.SetActive(this._lineBtCtrl.gameObject, false);
			NGUITools.SetActive(this._lineIconTx.gameObject, false);
			NGUITools.SetActive(this._lineLb.gameObject, false);

		} else {
			// Any platform that is neither Apple nor on the TStore market gets the Play Store
			// button.
			SpriteLoader.LoadSprite(this._playStoreIconTx, ResourcesDbMgr.GetPath("playstore"));
			this._playStoreIconTx.gameObject.SetActive(true);
			this._storeNameLb.text = CapDbMgr.GetCap("invite_scene_playstore");
			this._playstoreBtCtrl.enabled = true;
		}
	}
}
