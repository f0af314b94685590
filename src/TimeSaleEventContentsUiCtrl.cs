/*
 * Fills one time-sale product row with the quantity, the original and sale prices, the name, the
 * discount percent and the icon. It also sizes a strike-through sprite to match the original price
 * label. Clicking buy starts the store purchase and then runs the callback from the init data.
 */
using UnityEngine;

public class TimeSaleEventContentsUiCtrl : UiCtrl {
  public UILabel _EcQuantity;
  public UILabel _OriginalPriceLb;
  public UILabel _SalePriceLb;
  public UILabel _SaleProductNameLb;
  public UITexture _iconTx;
  public UILabel _SalePercentLb;
  public UISlicedSprite _SaleSlicedSp;

  private TimeSaleEventContentsUiData _timeSaleEventContentsUiInitData;

  public override void Init( IUiInitData initData = null ) {
    base.Init( initData );

    // The `as` cast leaves the field null if the init data has another type, and UpdateUi would
    // then fail.
    _timeSaleEventContentsUiInitData = initData as TimeSaleEventContentsUiData;
  }

  public void UpdateUi() {
    var data = _timeSaleEventContentsUiInitData._ecTimeSaleProduct;
    // A null product leaves every widget unchanged.
    if( data != null ) {
      _EcQuantity.text = CapDbMgr.GetCap( "ecitem_ec_count", new object[] { data.ecQuantity } );
      _OriginalPriceLb.text = data.origPrice;
      _SalePriceLb.text = data.salePrice;

      _SaleProductNameLb.text = data.name;
      _SalePercentLb.text = CapDbMgr.GetCap( "time_sale_item_sale_info", new System.Object[]{ data.salePercent } );

      string iconPath = ResourcesDbMgr.GetPath( data.icon );
      SpriteLoader.LoadSprite( _iconTx, iconPath );

      SetSaleSlicedSp();
    }// if
    
  }

  /// <summary>
  /// Sets the sprite's x scale to the label's relative width times its x scale. The x scale is
  /// first truncated to an int. For example, relativeSize.x 4.5 and scale 20.7 give 4.5 × 20 = 90.
  /// </summary>
  private void SetSaleSlicedSp() {
    var orgPriceSize = _OriginalPriceLb.relativeSize;

    int width = (int)_OriginalPriceLb.transform.localScale.x;
    
    float x = orgPriceSize.x * width;
    Vector3 scale = _SaleSlicedSp.transform.localScale;
    scale.x = x;
    _SaleSlicedSp.transform.localScale = scale;
  }

  //Event Callback
  private void HandleClickBuyBtEvent() {
    if( ClientConstDataMgr.Instance._marketType == MarketType.GooglePlay ) {
      UnityToAndroid.GoogleBuyItem( _timeSaleEventContentsUiInitData._ecTimeSaleProduct.productCode );
    } else if( ClientConstDataMgr.Instance._marketType == MarketType.Tstore ) {
      UnityToAndroid.TstoreBuyItem( _timeSaleEventContentsUiInitData._ecTimeSaleProduct.productCode );
		} else if( ClientConstDataMgr.Instance._marketType == MarketType.AppStore ) {
      var playerId = ClCvCommonInterface.Instance._clCtrl.GetPlayerId();
			RalratiaBinding.buyItemProductId( _timeSaleEventContentsUiInitData._ecTimeSaleProduct.productCode, playerId.ToString() );		
		}//if

    CvEventMgr.HandleActivateSceneConnectingPopUpUiEvent( null );
    // The callback is invoked without a null check, so the row needs one supplied. The popup
    // passes its own Deactivate.
    _timeSaleEventContentsUiInitData._cb();    
  }//HandleClickBuyBtEvent()    
} //class TimeSaleEventContentsUiCtrl
