/*
 * Runs the conspiracy-point gacha screen: shows points and how many serial draws they allow, sends
 * single or serial draw requests, and plays the result effects through chains of completion
 * callbacks. A single draw goes response handler, intro effect, first-card effect, then
 * GachaSfxUi_DeactivateCb. A serial draw goes response handler, intro effect, serial-card effect,
 * then the verify list. The result list, the point count and the serial flag are shared by these
 * steps, and coroutines plus the two skip buttons can cut the effect short.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ConspiracyGachaUiCtrl : UiCtrl
{
	public SfxUiCtrl _gachaIntroSfxUiCtrl;       // ガチャ演出導入エフェクトUIコントローラ.
	public SfxUiCtrl _gachaSfxUiCtrl;            // ガチャ演出エフェクトUIコントローラ.
	public SfxUiCtrl _serialGachaSfxUiCtrl;      // 陰謀連打ガチャ演出エフェクトUIコントローラ.
	/// <summary>
	/// Its BoxCollider is shrunk to zero when a serial result arrives and set back to 455x830 with
	/// trigger on by Delay or by the screen skip.
	/// </summary>
	public UITexture _bindTexture;
	public UIImageButton _skipBtn;
	public SimpleButtonCtrl _skipBt_Screen;

	public GachaKaizinCardUiCtrl _gachaKaizinCardUiCtrl;    // ガチャ改人カードUIコントローラ.
	public SerialGachaKaizinCardUiCtrl _serialGachaKaizinCardUiCtrl;    // 連続ガチャ改人カードUIコントローラ.
	public SerialGachaVerifyUiCtrl _serialGachaVerifyUiCtrl;    // 連続ガチャ結果確認UIコントローラ.
	public UILabel _conspiracyGachaLb;
	public UILabel _serialConspiracyGachaLb;
	public UILabel _conPointNumberLb;
	public UITexture _serialConspiracyGachaTx;
	public GameObject _freeGachaUiGo;
	/// <summary>
	/// Filled asynchronously by the leader-data response in Activate; the serial result handler and
	/// GachaVoiceDelay read its kaizinType, so that response must have arrived first.
	/// </summary>
	LeaderDbData leaderDbData;

	// 改人ガチャチケット枚数.
	private int _curGachaTicketCount;

	// 陰謀ポイント.
	private int _curConspiracyPoint;
	/// <summary>
	/// Set only in UpdateUi; the draw response handlers reuse it when they rewrite the point label.
	/// </summary>
	private int _maxConPoint;

	// ガチャ結果の改人カードデータリスト.
	private List<KaizinCardDataCv> _gachaKaizinCardDataCvList = new List<KaizinCardDataCv>();

	// 連続ガチャの最大回数.
	private const int MAX_CONSPIRACY_COUNT = 10;

	public override void Init( IUiInitData initData = null )
	{
		base.Init( initData );
		_uiId = UiId.Gacha_ConspiracyGachaUi;
		_gachaKaizinCardUiCtrl.Init();
		_serialGachaKaizinCardUiCtrl.Init();
		// The serial gacha texture gets its image once here, not on each activation.
		SpriteLoader.LoadSprite(_serialConspiracyGachaTx, ResourcesDbMgr.GetPath("img_free_gacha") );
	}
	protected override void InitEventHandler()
	{}

	public override void ActivateAndUpdateAfterMove( IUiData uiData )
	{
		base.ActivateAndUpdateAfterMove( uiData );

		PreUpdateUi();
		UpdateUi();

	}
	public override void Activate()
	{
		// 画面の有効化.
		base.Activate();

		// リーダーデータを要求.
		ClCvEventMgr.SendReqLeaderDataCvEvent ( null, delegate (System.EventArgs resEventArgs) {
			ClCvEventMgr.ResLeaderDataCvEventArgs resLeaderDataCvEventArgs = resEventArgs as ClCvEventMgr.ResLeaderDataCvEventArgs;
			LeaderDataCv leaderDataCv		= resLeaderDataCvEventArgs._leaderDataCv;
			leaderDbData = LeaderDbMgr.Instance.GetLeaderDbData(leaderDataCv._leaderId);
		});

		_gachaKaizinCardUiCtrl.Deactivate();
		RbResources.Instance.UnloadUnusedAssets();
	}

	public void ShopGachaBtnUpdate()
	{
		_conspiracyGachaLb.text = CapDbMgr.GetCap("conspiracy_gacha_bt_name", 100);
		// The button label depends on _curConspiracyPoint, so it must be refreshed after any
		// change to the points.
		int conspiracyCount = CheckSerialConspiracyNum();
		// With one draw or fewer the serial label gets an empty string instead of the count, so
		// 150 points (count 1) shows no number.
		if (conspiracyCount <= 1) {
			_serialConspiracyGachaLb.text = CapDbMgr.GetCap("serialconspiracy_gacha_bt_name", string.Empty);
		}
		else {
			_serialConspiracyGachaLb.text = CapDbMgr.GetCap("serialconspiracy_gacha_bt_name", conspiracyCount);
		}
	}

	/**
	 * @brief 画面更新前処理.
	 */
	private void PreUpdateUi()
	{
		// ガチャ演出エフェクトを非表示にしておく.
		_gachaIntroSfxUiCtrl.gameObject.SetActive( false );
		_gachaSfxUiCtrl.gameObject.SetActive( false );
		_serialGachaVerifyUiCtrl.gameObject.SetActive( false );
		_serialGachaSfxUiCtrl.gameObject.SetActive( false );
		_serialGachaKaizinCardUiCtrl.gameObject.SetActive( false );
		_bindTexture.gameObject.SetActive( false );
		_skipBt_Screen.gameObject.SetActive( false );
		_skipBtn.gameObject.SetActive( false );
	}

	/// <summary>
	/// Points are read before ShopGachaBtnUpdate because the draw count shown on the button is
	/// derived from _curConspiracyPoint.
	/// </summary>
	private void UpdateUi()
	{
		// ガチャ表示に関する情報を反映.
		// 陰謀ポイント枚数の反映.
		_curConspiracyPoint = ClCvCommonInterface.Instance._clCtrl.GetConspiracyPoint();
		_maxConPoint = ClCvCommonInterface.Instance._clCtrl.GetMaxConspiracyPoint();
		ShopGachaBtnUpdate();
		_conPointNumberLb.text = _curConspiracyPoint.ToString() + " / " + _maxConPoint.ToString();
	}

	/**
	 * @brief 終了処理.
	 */
	public override void Reset()
	{
		base.Reset();
		// The effect callbacks set this list to null when a draw finishes, hence the check before
		// clearing.
		if (_gachaKaizinCardDataCvList != null) {
			_gachaKaizinCardDataCvList.Clear();
		}
	}
	protected override void HandleEscapeKeyEvent()
	{
		base.HandleEscapeKeyEvent();
		// An open news banner consumes the escape press, and closing it is all that happens.
		bool newsBanner = GachaSceneUiCtrl.CheckAndHideNewsBanner();
		if (newsBanner) {
			return;
		}
		// Leaving for the home screen is blocked while any intro, draw, serial or verify effect is
		// still active.
		if( GetRootUiCtrl().CanMoveUiByEscapeKey()
			&& !_gachaIntroSfxUiCtrl.IsActive()
			&& !_gachaSfxUiCtrl.IsActive()
			&& !_serialGachaSfxUiCtrl.IsActive()
			&& !_serialGachaVerifyUiCtrl.IsActive()) {
			CvEventMgr.SendMoveUiEvent( this, new CvEventMgr.MoveUiEventArgs( UiId.HomeUi ) );
		}
	}

	// *** 陰謀ガチャ演出フリーズバグの緊急処置 ***

	// ガチャ演出導入(第1段階のフェード:カードが見えるまで)が終了した際の処理.
	// 仮の緊急処置.
	private void FreeGachaIntroSfxUi_DeactivateCb()
	{	
		// ガチャ改化身カード演出コントローラの表示を開始し、第2段階のフェードを開始.
		_gachaKaizinCardUiCtrl.ActivateAndUpdateUi( _gachaKaizinCardDataCvList[0] );

		//ガチャカード演出スキップ用ボタンの表示
		StartCoroutine(SkipBtnDelay(0.5f));

		// 報酬改化身カードが明けるまでの演出を有効にする. 「gacha」はUIの名前 「Card」はジャンプ先のアニメーションStateの名前.
		_gachaSfxUiCtrl.gameObject.SetActive( true );
		// Passing GachaSfxUi_DeactivateCb keeps the chain going: the single-draw result is torn
		// down only when this effect ends.
		_gachaSfxUiCtrl.UpdateAndActivate( "gacha", "Card", _gachaKaizinCardUiCtrl.gameObject, GachaSfxUi_DeactivateCb );
		// GachaSfxUi_DeactivateCbが呼ばれる
	}
	/// <summary>
	/// Serial counterpart of the single intro callback, reached from
	/// HandleResSerialConspiracyGachaEvent once the intro effect ends.
	/// </summary>
	private void SerialFreeGachaIntroSfxUi_DeactivateCb()
	{
		// The collider still has the zero size set in the response handler; its full size comes
		// back from Delay or from the screen skip.
		_bindTexture.GetComponent<BoxCollider>().isTrigger = true;
		// After 11 seconds Delay restores the touch area and skip buttons even if nobody skips.
		StartCoroutine(Delay(11f));
		//ガチャカード演出スキップ用ボタンの表示
		StartCoroutine(SkipBtnDelay(0.5f));
		_serialGachaKaizinCardUiCtrl.Activate ();
		_serialGachaKaizinCardUiCtrl.UpdateUi ();
		_serialGachaSfxUiCtrl.UpdateAndActivate("gacha","Card",_serialGachaKaizinCardUiCtrl.gameObject,SerialFreeGachaVerifyUi_DeactivateCb);

	}
	
	/// <summary>
	/// End of the serial effect: hides both skip buttons and the card effect, then shows the result
	/// list prepared earlier in the response handler.
	/// </summary>
	private void SerialFreeGachaVerifyUi_DeactivateCb()
	{
		_skipBtn.gameObject.SetActive(false);
		_skipBt_Screen.gameObject.SetActive(false);
		_serialGachaSfxUiCtrl.Deactivate();
		_serialGachaKaizinCardUiCtrl.Deactivate();
		// The verify list opens only when at least one card came back.
		if (_gachaKaizinCardDataCvList.Count > 0) {
			_serialGachaVerifyUiCtrl.Activate ();
			_serialGachaVerifyUiCtrl.SfxStart ();
		}
		_gachaKaizinCardDataCvList = null;
		CvEventMgr.SendUpdateTopMenuUiEvent();
	}

	// ガチャ実行結果(リザルト＆データ受信)
	private void HandleResConspiracyGachaEvent( System.EventArgs eventArgs )
	{
		// 陰謀ガチャ受信データを保持.
		ClCvEventMgr.ResConspiracyGachaEventArgs resConspiracyGachaEventArgs = eventArgs as ClCvEventMgr.ResConspiracyGachaEventArgs;
		_curConspiracyPoint = resConspiracyGachaEventArgs._conspiracyPoint;
		_conPointNumberLb.text = _curConspiracyPoint.ToString() + " / " + _maxConPoint.ToString();
		// The list is replaced as a whole; the intro callback later reads element [0], so a single
		// draw needs at least one card here.
		_gachaKaizinCardDataCvList = resConspiracyGachaEventArgs._kaizinCardDataCvList;
		// 陰謀ガチャ導入演出を有効にして開始.
		_gachaIntroSfxUiCtrl.gameObject.SetActive( true );
		_gachaIntroSfxUiCtrl.UpdateAndActivate( "gacha_intro", FreeGachaIntroSfxUi_DeactivateCb );
		// FreeGachaIntroSfxUi_DeactivateCbが呼ばれる

		//ガチャBGM再生処理
		ClientViewConst._soundMgrCtrl.PlayBgmAndStopPrevBgm("bgm_gacha", false);	//演出開始時にBGM設定

		//ガチャデータを再取得
		CvEventMgr.SendUpdateTopMenuUiEvent();
		ShopGachaBtnUpdate();
		// Read by the coroutines and the screen skip to decide whether _skipBtn may appear; it is
		// false for single draws.
		_isActiveSerialGacha = false;
	}
	
	private bool	_isActiveSerialGacha;
	private void HandleResSerialConspiracyGachaEvent( System.EventArgs eventArgs )
	{
		// 陰謀ガチャ受信データを保持.
		ClCvEventMgr.ResConspiracyGachaEventArgs resConspiracyGachaEventArgs = eventArgs as ClCvEventMgr.ResConspiracyGachaEventArgs;
		_curConspiracyPoint = resConspiracyGachaEventArgs._conspiracyPoint;
		_conPointNumberLb.text = _curConspiracyPoint.ToString() + " / " + _maxConPoint.ToString();

		// The serial card UI gets the cards together with the leader's kaizinType taken from
		// leaderDbData.
		_gachaKaizinCardDataCvList = resConspiracyGachaEventArgs._kaizinCardDataCvList;
		//連続　通常カードの反映
		_serialGachaKaizinCardUiCtrl.UpdateData (_gachaKaizinCardDataCvList,leaderDbData.kaizinType);
		
		//演出開始前にコライダー無効	//解除は、演出中に有効に戻す
		_bindTexture.GetComponent<BoxCollider>().size = new Vector3(0,0,1);

		// 陰謀ガチャ導入演出を有効にして開始.
		_gachaIntroSfxUiCtrl.gameObject.SetActive( true );
		_gachaIntroSfxUiCtrl.UpdateAndActivate( "gacha_intro", SerialFreeGachaIntroSfxUi_DeactivateCb );
		
		//ガチャBGM再生処理
		ClientViewConst._soundMgrCtrl.PlayBgmAndStopPrevBgm("bgm_gacha", false);	//演出開始時にBGM設定
		// The verify list is filled now but shown only by SerialFreeGachaVerifyUi_DeactivateCb.
		_serialGachaVerifyUiCtrl.UpdateUi(_gachaKaizinCardDataCvList);
		CvEventMgr.SendUpdateTopMenuUiEvent();
		
		ShopGachaBtnUpdate();
		_isActiveSerialGacha = true;
	}

	/**	陰謀ガチャ実行をリクエスト
	 */
	public void HandleClickConspiracyGachaBt()
	{
		ClCvEventMgr.SendReqConspiracyGachaEvent( HandleResConspiracyGachaEvent );
	}
	
	/**	連続陰謀ガチャ実行をリクエスト
	 */
	public void HandleClickSerialConspiracyGachaBt()
	{
		// The check shows its own error popup, so a failed check simply returns without a request.
		if( !CheckEnableSerialConspiracyGacha() ) { return; }
		ClCvEventMgr.SendReqSerialConspiracyGachaEvent( HandleResSerialConspiracyGachaEvent );
	}

	// ガチャ演出が終了した際の処理.
	private void GachaSfxUi_DeactivateCb()
	{
		// End of the single draw: hides every draw UI, drops the results, returns to the main BGM
		// and unloads unused assets.
		_skipBt_Screen.gameObject.SetActive(false);
		_skipBtn.gameObject.SetActive(false);
		_gachaKaizinCardUiCtrl.Deactivate();
		_serialGachaKaizinCardUiCtrl.Deactivate();
		_serialGachaVerifyUiCtrl.Deactivate();
		_bindTexture.gameObject.SetActive(false);

		// ガチャ結果を破棄.
		_gachaKaizinCardDataCvList = null;

		ClientViewConst._soundMgrCtrl.PlayBgmAndStopPrevBgm("bgm_main1", true);

		// 改画面表示情報を更新.
		CvEventMgr.SendUpdateTopMenuUiEvent();
		RbResources.Instance.UnloadUnusedAssets();
	}
	public void HandleSkipBtnScreen()
	{

		// ガチャ演出スキップ（個数判別）.
		if (GameObject.Find ("gacha(Clone)") != null) {
			// Jumps to four seconds before the end, so a 10-second clip resumes at 6 seconds and
			// still plays its closing part.
			GameObject.Find ("gacha(Clone)").GetComponent<Animation> () ["gacha_ani"].time = GameObject.Find ("gacha(Clone)").GetComponent<Animation> () ["gacha_ani"].length - 4.0f;
		} else if (GameObject.Find ("gacha2(Clone)") != null) {
			GameObject.Find ("gacha2(Clone)").GetComponent<Animation> () ["gacha_ani"].time = GameObject.Find ("gacha2(Clone)").GetComponent<Animation> () ["gacha_ani"].length - 4.0f;
		} else if (GameObject.Find ("gacha3(Clone)") != null) {
			Debug.Log (GameObject.Find ("gacha3(Clone)").GetComponent<Animation> ().name);
			// The gacha3 clip is jumped all the way to its end.
			GameObject.Find ("gacha3(Clone)").GetComponent<Animation> () ["gacha3_ani"].time = GameObject.Find ("gacha3(Clone)").GetComponent<Animation> () ["gacha3_ani"].length;
		}
		// Restores the same touch area that Delay would set after 11 seconds.
		_bindTexture.GetComponent<BoxCollider>().isTrigger = true;
		_bindTexture.GetComponent<BoxCollider>().size = new Vector3(455,830,1);

		// When the serial card UI is showing, it is activated and refreshed again after the jump.
		if(_serialGachaKaizinCardUiCtrl.IsActive ()){
			_serialGachaKaizinCardUiCtrl.Activate ();
			_serialGachaKaizinCardUiCtrl.UpdateUi ();
		}

		if(_isActiveSerialGacha){
			_skipBtn.gameObject.SetActive(true);
		}
		_skipBt_Screen.gameObject.SetActive(false);
		// Cancels pending Delay and SkipBtnDelay so they cannot show the screen skip button again
		// or rerun the collider steps later.
		StopAllCoroutines();
	}
	public void HandleSkipBtn()
	{
		// Both effect controllers are stopped, since this button does not know which draw type is
		// running.
		_gachaSfxUiCtrl.Deactivate();
		_serialGachaSfxUiCtrl.Deactivate();
		_skipBtn.gameObject.SetActive(false);
		StopAllCoroutines();
	}

	// 陰謀ガチャ演出で猶予時間経過
	private IEnumerator Delay(float time)
	{
		yield return new WaitForSeconds(time);
		// As at every place that shows it, _skipBtn appears only for serial draws.
		if(_isActiveSerialGacha){
			_skipBtn.gameObject.SetActive(true);
		}
		_skipBt_Screen.gameObject.SetActive(false);
		_bindTexture.GetComponent<BoxCollider>().isTrigger = true;
		_bindTexture.GetComponent<BoxCollider>().size = new Vector3(455,830,1);
		_bindTexture.gameObject.SetActive(true);
	}

	// 陰謀ガチャ演出で猶予時間経過
	private IEnumerator SkipBtnDelay(float time)
	{
		yield return new WaitForSeconds(time);
		
		// ガチャカードの表示
		if(_isActiveSerialGacha){
			_skipBtn.gameObject.SetActive(true);
		}
		// The full-screen skip appears 0.5 seconds after the card effect starts and is hidden
		// again by Delay, a skip, or the end callbacks.
		_skipBt_Screen.gameObject.SetActive(true);
	}
	
	// 陰謀ガチャ演出で猶予時間経過
	private IEnumerator GachaVoiceDelay(float time)
	{
		yield return new WaitForSeconds(time);

		// Plays the first super-rare voice entry for the leader's kaizinType, so it needs
		// leaderDbData and a non-empty gachaSuperRare list.
		AideDbData dbData = AideDbMgr.Instance.GetAideDataDb(leaderDbData.kaizinType);
		ClientViewConst._soundMgrCtrl.PlaySystemVoice(dbData.gachaSuperRare[0].soundDbId);
	}

	public override void DefaultButtonHandler( UiCtrl sender )
	{
		// Only the full-screen skip is routed here; other senders are ignored.
		if( sender.Equals( _skipBt_Screen ) ) {
			HandleSkipBtnScreen();
		}
	}

	//改人カードの所持数残量チェック
	private int CheckEmptyKaizinCardCount()
	{
		int emptyKaizinCardCount = -1;
		int kaizinCardCount = ClCvCommonInterface.Instance._clCtrl.GetKaizinCardCount();
		int kaizinCardCountMax = ClCvCommonInterface.Instance._clCtrl.GetMaxKaizinCardCount();
		// Free card slots are the maximum minus the cards held; with a maximum of 100 and 97 held,
		// this returns 3.
		emptyKaizinCardCount = kaizinCardCountMax - kaizinCardCount;
		return emptyKaizinCardCount;
	}
	
	//連続陰謀ガチャの実行可能回数チェック
	private int CheckSerialConspiracyNum(){
		
		//ガチャ回数計算.
		int conspiracyCount = -1;
		
		// Each draw costs 100 points and integer division drops the remainder: 350 points give 3
		// draws, 99 give 0.
		conspiracyCount = _curConspiracyPoint / 100;
		
		//最大１０回に制限
		if (conspiracyCount > 10) {
			// 1250 points would give 12, which is capped to MAX_CONSPIRACY_COUNT, 10.
			conspiracyCount = MAX_CONSPIRACY_COUNT;
		}
		
		return conspiracyCount;
		
	}

	public bool	CheckEnableSerialConspiracyGacha()
	{
		bool isEnable = false;
		
		int conspiracyCount = CheckSerialConspiracyNum();
		// Every planned draw needs a free card slot, so both counts are taken before deciding.
		int emptyKaizinCardCount = CheckEmptyKaizinCardCount();
		
		// ガチャ回数ポイント0
		if(conspiracyCount <= 0){
			// With under 100 points the not-enough-points popup is shown.
			ClientViewFunc.ActivateErrorPopUpUi(ClientErrorCode.NotEnoughConspiracyPoint);
			isEnable = false;
		}else if(emptyKaizinCardCount < conspiracyCount){
			//改人カードオーバー
			ClientViewFunc.ActivateErrorPopUpUi(ClientErrorCode.OverMaxKaizinCard);
			isEnable = false;
		}else{
			isEnable = true;
		}
		
		return isEnable;
	}

	/***********************************************/
	// デバッグメソッド:テスト呼び出し用.

	/// <summary>
	/// デバッグ用メソッド
	/// このスクリプトがAddComponentされた後すぐに呼ばれる.
	/// </summary>
	protected override void InitForTest()
	{
		base.InitForTest ();

		// The test handler answers any gacha-card request at once with one fixed card, with no
		// server round trip.
		EventHandlerWithArgs Testeve = delegate(System.EventArgs eventAgs) {
			KaizinCardDataCv testkaizin = new KaizinCardDataCv (1, 11000001, false, null, 0, 0, 0, 0, false, SupporterType.None, null, KaizinCardLockType.None);
			ClCvEventMgr.SendResGachaKaizinCardEvent( new ClCvEventMgr.ResGachaKaizinCardEventArgs(testkaizin) );
		};
		ClCvEventMgr.HandleReqGachaKaizinCardEvent = Testeve;

		// Init runs after the handler is replaced, then the screen is shown with no move data.
		Init();

		ActivateAndUpdateAfterMove( null );

	}
}
