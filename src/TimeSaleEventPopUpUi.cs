/*
 * Lists the time-sale products in a popup and shows a countdown to the sale's end that refreshes
 * every second. Each row gets the popup's Deactivate as its buy callback, so buying from any row
 * closes the popup. Cancelling asks for confirmation first.
 */
using UnityEngine;
using System.Collections.Generic;

public class TimeSaleEventPopUpUi : PopUpUiCtrl {
  public PrefabLoader _TimeSaleContentsUiList;
  private TimeSaleEventPopUpUiData _timeSaleEventPopUpUiData;
  public UILabel _RemainingTime;

  private List<GameObject> _timeSaleEventContentsUi = new List<GameObject>();

  void Awake() {
    AwakeUi( UiId.PopUpUi_TimeSaleEventPopUpUi );
  }

  //inherited from UiCtrl.
  public override void ActivateAndUpdateUi( PopUpUiData uiData, CallbackType deactivateCb ) {
  	base.ActivateAndUpdateUi( uiData, deactivateCb );

    _timeSaleEventPopUpUiData = uiData as TimeSaleEventPopUpUiData;
    // Calls HandleTimeInterval at once and then once every second, so the countdown is filled
    // before the first full second passes.
    base.InvokeRepeating( "HandleTimeInterval", 0, 1 );
    UpdateUi();
  }

  public void UpdateUi()
  {
    int productCount = _timeSaleEventPopUpUiData._ecTimeSaleProductList.Count;
    _TimeSaleContentsUiList.GetGoList( productCount, _timeSaleEventContentsUi );

    // The loop runs over the product count and relies on GetGoList having supplied at least that
    // many objects.
    for ( int i = 0; i < productCount; i++ ) {
      TimeSaleEventContentsUiData initData = new TimeSaleEventContentsUiData( 
        _timeSaleEventPopUpUiData._ecTimeSaleProductList[i], Deactivate);

      var go = _timeSaleEventContentsUi[i];
      TimeSaleEventContentsUiCtrl uiCtrl = go.GetComponent<TimeSaleEventContentsUiCtrl>();
      uiCtrl.Init( initData );
      uiCtrl.UpdateUi();
    }
  }

  public override void Deactivate() {
    base.Deactivate();
  }

  void HandleTimeInterval() {
    var endTime = ClCvCommonInterface.Instance._clCtrl.GetEcTimeSaleEndTime();
    var curTime = TimeMgr.GetCurServerDateTime();
    var endTimeDate = CommonFunc.ConvertServerTimeStampToDateTime( endTime );
    var diff = System.TimeSpan.Zero;
    // When the end time has passed, the difference stays zero, so the display shows zeros instead
    // of a negative time. For example, 1 day, 2 hours, 3 minutes and 4 seconds left are passed as
    // {1, 2, 3, 4}.
    if( endTimeDate > curTime ) {
      diff = endTimeDate.Subtract( curTime );
    }

    var remainTime = CapDbMgr.GetCap( "remain_time_2" );
    var time = CapDbMgr.GetCap( "ranking_pvp_remain_time", new object[]{ diff.Days, diff.Hours, diff.Minutes, diff.Seconds } );
    var title = CapDbMgr.GetCap( "time_sale_remaining_time", new object[]{ remainTime, time } );

    _RemainingTime.text = title.ToString();
  }

  /// <summary>
  /// Opens a message popup whose confirm button closes this popup and whose cancel button does
  /// nothing. The message joins the cancel text with a notice that includes the sale term in
  /// minutes.
  /// </summary>
  private void HandleClickCancelBtEvent()    
  {
    List<BtData> confirmCancelBtData = new List<BtData>();

    CallbackType callback = () => {
      Deactivate();
    };

    confirmCancelBtData.Add( new BtData( "confirm", callback ) );
    confirmCancelBtData.Add( new BtData( "cancel", null ) );

    var remainTimeMin = ClCvCommonInterface.Instance._clCtrl.GetEcTimeSaleTermMin();
    var descStr = CapDbMgr.GetCap( "time_sale_item_cancel_desc" );    
    var descStr2 = CapDbMgr.GetCap( "time_sale_popup_open_next_turn", new object[] { remainTimeMin } );

    var sb = new System.Text.StringBuilder( 1024 );
    sb.Append( descStr );
    sb.Append( descStr2 );
    
    MsgPopUpUiData msgPopUpUiData = new MsgPopUpUiData( UiId.PopUpUi_Msg, sb.ToString(), confirmCancelBtData );
    CvEventMgr.SendActivatePopUpEvent( new CvEventMgr.ActivatePopUpEventArgs( msgPopUpUiData) );
  }  
} //class TimeSaleEventPopUpUi
