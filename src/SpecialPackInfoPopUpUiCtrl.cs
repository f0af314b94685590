/*
 * Fills the special-pack detail popup from the package product carried in its popup data. It
 * builds the list of reward rows, the sale-period description and the price label. The buy handler
 * starts a store purchase for the product code and then closes the popup. ActivateAndUpdateUi must
 * run first, because every other method reads _specialPackInfoPopUpUiData.
 */
using System.Collections.Generic;
using UnityEngine;
using JsonFx.Json;

public class SpecialPackInfoPopUpUiCtrl : PopUpUiCtrl {
  public UILabel _PriceBtLb;
  public UILabel _DescLb;
  public PrefabLoader _SpecialPackInfoContentsUiPL;
  
  private SpecialPackInfoPopUpUiData _specialPackInfoPopUpUiData;
  private List<GameObject> _specialPackInfoContentsUiList = new List<GameObject>();

  //UiCtrl
  public override void ActivateAndUpdateUi( PopUpUiData uiData, CallbackType deactivateCb ) {
    base.ActivateAndUpdateUi( uiData, deactivateCb );
    
    // The `as` cast yields null for any other data type, and UpdateUi would then fail on its first
    // access to the data.
    _specialPackInfoPopUpUiData = uiData as SpecialPackInfoPopUpUiData;
    UpdateUi();
  }//ActivateAndUpdateUi()
  
  #region UpdateUi
  public void UpdateUi() {
    // The product's rewards are copied into a new list so that the extra leading row can be
    // inserted without changing the product's own rewards.
    List<Entity.RewardQuantity> rewardQuantityList = new List<Entity.RewardQuantity>();
    rewardQuantityList.AddRange( _specialPackInfoPopUpUiData._eCPackageProduct.rewards );

    // Adds a row of reward type 19 with id -1 and the product's ecOrigQuantity as its count, and
    // places it first. It copies reason from the first real reward, or uses 0 when there are none.
    // For example, 3 rewards produce 4 rows, with this one at index 0.
    Entity.RewardQuantity rewardQuantity = new Entity.RewardQuantity();
    rewardQuantity.type = 19;
    rewardQuantity.id = -1;
    rewardQuantity.cnt = _specialPackInfoPopUpUiData._eCPackageProduct.ecOrigQuantity;
    rewardQuantity.reason =  rewardQuantityList.Count > 0 ? rewardQuantityList[0].reason : 0;
    rewardQuantityList.Insert( 0, rewardQuantity );

    int contentsCnt = rewardQuantityList.Count;
    // GetGoList is asked for one object per row and fills _specialPackInfoContentsUiList. The loop
    // indexes rewardQuantityList with the size of that list, so the two must match.
    _SpecialPackInfoContentsUiPL.GetGoList( contentsCnt, _specialPackInfoContentsUiList );
    for( int i =0; i < _specialPackInfoContentsUiList.Count; i++ ) {
      //UiCtrl
      SpecialPackInfoContentsUiCtrl uiCtrl = _specialPackInfoContentsUiList[i].GetComponent<SpecialPackInfoContentsUiCtrl>();
      uiCtrl.Init();

      //Update
      uiCtrl.ActivateAndUpdateUi( rewardQuantityList[i] );
    }//for

    UpdateDescUi();
    //가격
    {
  	  string price = string.Empty;
  	  // The price comes from the settings JSON entry whose _index equals the product code's
  	  // ProductIdDbMgr index. A missing entry gives an empty price in the caption.
  	  int index = ProductIdDbMgr.Instance.GetIndex( _specialPackInfoPopUpUiData._eCPackageProduct.productCode );
  	  EcItemCvData ecItemCvData = FindSpecialPackPrice( index );
  	  price = ( ecItemCvData != null ) ? ecItemCvData._price : string.Empty;
      _PriceBtLb.text = CapDbMgr.GetCap( "special_pack_price", new object[] { price } );
    }
  }//UpdateUi()
  #endregion UpdateUi

  private EcItemCvData FindSpecialPackPrice( int index ) {
    EcItemCvData ecItemCvData = null;

    // The settings string is deserialized again on every call. A null result, or no entry with a
    // matching _index, returns null.
    EcItemCvData[] ecItemCvDataArr = JsonReader.Deserialize<EcItemCvData[]>( ClientViewConst._setting._empireBankDetail );
    if( ecItemCvDataArr == null ) return null;
    foreach( EcItemCvData tempEcItemCvData in ecItemCvDataArr ) {
      if( tempEcItemCvData._index == index ) {
    	ecItemCvData = tempEcItemCvData;
    	break;
      }//if
    }//foreach

    return ecItemCvData;
	}//FindSpecialPackPrice()

  /// <summary>
  /// Only GooglePlay, Tstore and AppStore start a purchase. For any other market type, the
  /// connecting popup is still shown and this popup still closes.
  /// </summary>
  private void HandleClickBuyBtEvent() {
    if( ClientConstDataMgr.Instance._marketType == MarketType.GooglePlay ) {
      UnityToAndroid.GoogleBuyItem( _specialPackInfoPopUpUiData._eCPackageProduct.productCode ); 
    } else if( ClientConstDataMgr.Instance._marketType == MarketType.Tstore ) {
      UnityToAndroid.TstoreBuyItem( _specialPackInfoPopUpUiData._eCPackageProduct.productCode );
    } else if( ClientConstDataMgr.Instance._marketType == MarketType.AppStore ) {
      var playerId = ClCvCommonInterface.Instance._clCtrl.GetPlayerId();
      RalratiaBinding.buyItemProductId( _specialPackInfoPopUpUiData._eCPackageProduct.productCode, playerId.ToString() );
    }

    CvEventMgr.HandleActivateSceneConnectingPopUpUiEvent( null );
    Deactivate();
  }

  /// <summary>
  /// Converts the product's begin and end server timestamps to national dates and formats each as
  /// year, month and day. A positive remain value selects the caption variant that also shows the
  /// remaining count.
  /// </summary>
  private void UpdateDescUi() {
  	  long beginTimeStamp = _specialPackInfoPopUpUiData._eCPackageProduct.beginTime;
  	  long endTimeStamp = _specialPackInfoPopUpUiData._eCPackageProduct.endTime;

	  System.DateTime beginDateTime = CommonFunc.ConvertServerTimeStampToDateTime( beginTimeStamp );
	  System.DateTime beginNationDateTime = TimeMgr.GetNationDateTime( beginDateTime );

	  System.DateTime endDateTime = CommonFunc.ConvertServerTimeStampToDateTime( endTimeStamp ); 
	  System.DateTime endNationDateTime = TimeMgr.GetNationDateTime( endDateTime );	

	  string startDateTimeStr = CapDbMgr.GetCap( "event_quest_calendar", new object[]{ beginNationDateTime.Year, beginNationDateTime.Month, beginNationDateTime.Day} );
	  string endDateTimeStr = CapDbMgr.GetCap( "event_quest_calendar", new object[]{ endNationDateTime.Year, endNationDateTime.Month, endNationDateTime.Day} );	  
	  if( _specialPackInfoPopUpUiData._eCPackageProduct.remain > 0 ) {	
      _DescLb.text = CapDbMgr.GetCap( "special_pack_desc_num", new object[]{ startDateTimeStr, endDateTimeStr, _specialPackInfoPopUpUiData._eCPackageProduct.remain} ); 
  	} else {
      _DescLb.text = CapDbMgr.GetCap( "special_pack_desc", new object[]{ startDateTimeStr, endDateTimeStr} );
  	}
  	
  }//UpdateDescUi

  //Event Callback
  public void HandleClickCloseBtEvent() {
    Deactivate();
  }//HandleClickCloseBtEvent()  

} //class SpecialPackInfoPopUpUiCtrl
