/*
 * Shows a strike confirmation popup for a PvP target, including its DNA code, leader, costume,
 * country, base and card thumbnails. On confirm, it sends an enter-strike request. The response
 * either reports an error or passes the battle data to the caller's callback. Init must run before
 * UpdateUi, because Init builds the thumbnail controller list that UpdateUi walks.
 */
using System.Collections.Generic;
using UnityEngine;

using Entity;

public class StrikeConfirmUiCtrl : PopUpUiCtrl {
  public UITexture _kaizinDnaCodeIconTx;
  public GameObject _kaizinDnaCodeNameLb;
  public UITexture _leaderPortraitTx;
  public UITexture _agitPortraitTx;
  public UISprite _CountrySp;
  public GameObject _leaderKaizinCardTypeSp;
  public GameObject _leaderName;
  public GameObject _leaderLv;
  public PrefabSlot[] _KaizinCardThumbUiPsList;

  private List<KaizinCardThumbUiCtrl> _kaizinCardThumbUiCtrlList;

	private PvpBattleUiData _pvpBattleUiData;
  private StrikeConfirmPopUpUiData _strikeConfirmPopUpUiData;

  //Call by parent Ui
  public override void Init() {
    base.Init();

    _kaizinCardThumbUiCtrlList = new List<KaizinCardThumbUiCtrl>();
    foreach( PrefabSlot _KaizinCardThumbUiPs in _KaizinCardThumbUiPsList ) {
      _kaizinCardThumbUiCtrlList.Add( _KaizinCardThumbUiPs._go.GetComponent<KaizinCardThumbUiCtrl>() );
    }//foreach
  }//Init()

  public override void ActivateAndUpdateUi( PopUpUiData uiData, CallbackType deactivateCb ) {
    base.ActivateAndUpdateUi( uiData, deactivateCb ); 

    _strikeConfirmPopUpUiData = uiData as StrikeConfirmPopUpUiData;
    UpdateUi( _strikeConfirmPopUpUiData );
  }//ActivateAndUpdateUi()

  public void UpdateUi( StrikeConfirmPopUpUiData uiData ) {
    DnaCodeDbData dnaCodeDbData = DnaCodeDbMgr.Instance.GetDnaCodeDbData( uiData._dnaCodeDbId );
    // The leader is looked up by the target's _kaizinType. The leader's kaizinTypeId then picks
    // the card-type sprite, and the leader's id picks the costume further down.
    LeaderDbData leaderDbData = LeaderDbMgr.Instance.GetLeaderDbData( uiData._pvpTargetDetailData._kaizinType );
    KaizinTypeDataDb kaizinTypeDataDb = KaizinTypeDbMgr.Instance.GetKaizinTypeDataDb( leaderDbData.kaizinTypeId );
	
    SpriteLoader.LoadSprite( _kaizinDnaCodeIconTx, dnaCodeDbData.iconPath );
     _kaizinDnaCodeNameLb.GetComponent<UILabel>().text = CapDbMgr.GetCap( dnaCodeDbData.nameCapId );

    // A missing kaizin type entry hides the type sprite instead of leaving the previous one shown.
    if( kaizinTypeDataDb != null ) {
      NGUITools.SetActive( _leaderKaizinCardTypeSp, true );
      _leaderKaizinCardTypeSp.GetComponent<UISprite>().spriteName = kaizinTypeDataDb.imageSpName;
    } else {
      NGUITools.SetActive( _leaderKaizinCardTypeSp, false );
    }//if - else

    CostumeDbData costumeDbData = CostumeDbMgr.Instance.GetCostumeDbData( uiData._pvpTargetDetailData._costumeId, leaderDbData.id );
    SpriteLoader.LoadSprite( _leaderPortraitTx, costumeDbData.illustPath);

    string countryCode = uiData._pvpTargetDetailData._countryCode;
    _CountrySp.spriteName = CommonMethod.GetCountrySpriteName( countryCode );

    AgitDbData agitDbData = AgitDbMgr.Instance.GetAgitDataDb( uiData._pvpTargetDetailData._agitDbId );	
    SpriteLoader.LoadSprite( _agitPortraitTx, agitDbData.illustPath);

    _leaderName.GetComponent<UILabel>().text = uiData._pvpTargetDetailData._name;
    _leaderLv.GetComponent<UILabel>().text = uiData._pvpTargetDetailData._lv.ToString();

    // Fills thumbnails from the front of the target's card list and hides the rest. For example, 5
    // slots and 3 cards show slots 0 to 2 and deactivate slots 3 and 4.
    for( int i=0; i < _kaizinCardThumbUiCtrlList.Count; ++i ) {
      KaizinCardThumbUiCtrl kaizinCardThumbUiCtrl = _kaizinCardThumbUiCtrlList[i];

      if( i < uiData._pvpTargetDetailData._kaizinCardList.Count ) {
        Entity.KaizinCard kaizinCard = uiData._pvpTargetDetailData._kaizinCardList[i];
        kaizinCardThumbUiCtrl.ActivateAndUpdateUi( kaizinCard.itemId );	
      } else {
        kaizinCardThumbUiCtrl.Deactivate();
      }
    }//for
  }//UpdateUi()

  protected override void HandleEscapeKeyEvent() {
    base.HandleEscapeKeyEvent();		
    Deactivate();
  }//HandleEscapeKeyEvent()

  /// <summary>
  /// Opens the shop scene on the potion view of the item UI.
  /// </summary>
  private void BuyItemCb() {
  	ShopSceneUiData shopSceneUiData = new ShopSceneUiData( UiId.Shop_ItemUi, new ShopItemUiData( ShopItemCategoryView.PotionView ) );
    CvEventMgr.MoveUiEventArgs moveUiEventArgs = new CvEventMgr.MoveUiEventArgs( UiId.ShopSceneUi, shopSceneUiData, null );
    CvEventMgr.SendMoveUiEvent( this, moveUiEventArgs );   		
  }

  private void HandleResEnterStrikeBattleEvent( System.EventArgs eventArgs ) {
    ClCvEventMgr.ResEnterStrikeBattleEventArgs args = eventArgs as ClCvEventMgr.ResEnterStrikeBattleEventArgs;

    // On NotEnoughBattleEnergy, all popups are closed before the energy popup is shown. Other
    // errors show a generic error popup and leave this popup open.
    if( args._clientErrorCode != ClientErrorCode.Success ) {

      if( args._clientErrorCode == ClientErrorCode.NotEnoughBattleEnergy ) {
	      //힘이 없음 
		  CvEventMgr.DeactiveAllPopUpUiEvent( null );
	      ClientViewFunc.ActivateNotEnoughBePopUpUi( Entity.ContentType.DNABattle );
	    } else {
          ClientViewFunc.ActivateErrorPopUpUi( args._clientErrorCode );			
	    }
      return;
    } else {
      // The popup closes before the callback runs, and the callback receives the battle data taken
      // from the response.
      Deactivate();
      _pvpBattleUiData = args._pvpBattleUiData;
      _strikeConfirmPopUpUiData._confirmCb( _strikeConfirmPopUpUiData._pvpTargetDetailData, _pvpBattleUiData ); 
    }//if - else
  }//HandleResEnterStrikeBattleEvent()  

  /// <summary>
  /// When deck cost is exceeded, the popup shows a queued message and closes without sending a
  /// request. Otherwise the request goes out with HandleResEnterStrikeBattleEvent as its response
  /// handler.
  /// </summary>
  public void HandleClickConfirmBt() {
    if( ClCvCommonInterface.Instance._clCtrl.IsExceededDeckCost() == true ) {
      ClientViewFunc.ActivateQueuedMsgPopUpUiByExceedDeckCost();
      Deactivate();
      return;
    }

    ClCvEventMgr.ReqEnterStrikeBattleEventArgs args = new ClCvEventMgr.ReqEnterStrikeBattleEventArgs( _strikeConfirmPopUpUiData._dnaSetDbId, _strikeConfirmPopUpUiData._dnaCodeDbId, _strikeConfirmPopUpUiData._pvpTargetDetailData );
    ClCvEventMgr.SendReqEnterStrikeBattleEvent( this, args, HandleResEnterStrikeBattleEvent );
  }//HandleClickConfirmBt()

  public void HandleClickCancelBt() {
    Deactivate();
  }//HandleClickCancelBt()

} //class StrikeConfirmUiCtrl
