/*
 * Popup data holding its own copy of the time-sale product list. A null argument gives an empty
 * list, so the list is never null.
 */
using System.Collections.Generic;

using Entity;

public class TimeSaleEventPopUpUiData : PopUpUiData {
  public List<ECTimeSaleProduct> _ecTimeSaleProductList;

  public TimeSaleEventPopUpUiData( List<ECTimeSaleProduct> ecTimeSaleProductList ) : base( UiId.PopUpUi_TimeSaleEventPopUpUi, false ) {
    _ecTimeSaleProductList = new List<ECTimeSaleProduct>();
    if( ecTimeSaleProductList != null ) {
      _ecTimeSaleProductList.AddRange( ecTimeSaleProductList );
    }
  }
}
