using UnityEngine;
using System.Collections.Generic;
using Entity;

/// <summary>
/// One row of the item shop; the package and sale rows derive from it. A sale row shows a
/// time-sale product (its EC, sale price and discount), a package row a special pack (its EC, the
/// store's price when known, its dates and the purchases left).
/// </summary>
public class ShopItemContentsUiCtrl : UiCtrl {
#region Public변수
	public UILabel _nameLb;
	public UILabel _ecCountLb;
	public UILabel _priceLb;
	public UILabel _infoLb;
#endregion

	public void ActivateAndUpdateUi( ECTimeSaleProduct ecTimeSaleProduct ) {
		Activate();

		_nameLb.text = ecTimeSaleProduct.name;
		_ecCountLb.text = CapDbMgr.GetCap( "ecitem_ec_count", new object[] { ecTimeSaleProduct.ecQuantity } );
		_priceLb.text = ecTimeSaleProduct.salePrice;
		_infoLb.text = CapDbMgr.GetCap( "time_sale_item_sale_info", new object[] { ecTimeSaleProduct.salePercent } );
	}

	/// <summary>
	/// The pack's name is that of the bank's product with its code (the code itself when the bank
	/// has none); its price that of the store's details with the code's index (none while the store
	/// has not answered).
	/// </summary>
	public void ActivateAndUpdateUi( ECPackageProduct ecPackageProduct, List<EcProduct> ecProductList ) {
		Activate();

		EcProduct ecProduct = ecProductList.Find( p => p.productCode == ecPackageProduct.productCode );
		_nameLb.text = ( ecProduct != null ) ? ecProduct.name : ecPackageProduct.productCode;
		_ecCountLb.text = CapDbMgr.GetCap( "ecitem_ec_count", new object[] { ecPackageProduct.ecOrigQuantity } );

		int index = ProductIdDbMgr.Instance.GetIndex( ecPackageProduct.productCode );
		EcItemCvData ecItemCvData = ShopScene.GetStoreItemList( ClientViewConst._setting._empireBankDetail ).Find( d => d._index == index );
		_priceLb.text = ( ecItemCvData != null ) ? ecItemCvData._price : string.Empty;

		System.DateTime begin = TimeMgr.GetNationDateTime( CommonFunc.ConvertServerTimeStampToDateTime( ecPackageProduct.beginTime ) );
		System.DateTime end = TimeMgr.GetNationDateTime( CommonFunc.ConvertServerTimeStampToDateTime( ecPackageProduct.endTime ) );
		string beginStr = CapDbMgr.GetCap( "event_quest_calendar", new object[] { begin.Year, begin.Month, begin.Day } );
		string endStr = CapDbMgr.GetCap( "event_quest_calendar", new object[] { end.Year, end.Month, end.Day } );
		_infoLb.text = CapDbMgr.GetCap( "special_pack_desc_num", new object[] { beginStr, endStr, ecPackageProduct.remain } );
	}
}
