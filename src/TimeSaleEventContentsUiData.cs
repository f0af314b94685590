/*
 * Holds the time-sale product for one contents row and the callback to run after a buy click.
 */
using UnityEngine;

using Entity;

public class TimeSaleEventContentsUiData : IUiInitData {
  public Entity.ECTimeSaleProduct _ecTimeSaleProduct;
  public CallbackType _cb;

  public TimeSaleEventContentsUiData( Entity.ECTimeSaleProduct ecTimeSaleProduct, CallbackType cb = null ) {
  	_ecTimeSaleProduct = ecTimeSaleProduct;
  	_cb = cb;
  }
} //class TimeSaleEventContentsUiData
