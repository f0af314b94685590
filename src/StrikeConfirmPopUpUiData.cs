/*
 * Carries what the strike confirm popup needs: the DNA set and code ids, the target's details, and
 * the callback run after entry succeeds.
 */
using Entity;

public class StrikeConfirmPopUpUiData : PopUpUiData {
  public int _dnaSetDbId;
  public int _dnaCodeDbId;
  public PvpTargetDetailData _pvpTargetDetailData;
  /// <summary>
  /// Receives the target details and the battle data once the server accepts the strike entry.
  /// </summary>
  public StrikeConfirmPopUpUi_ConfirmCbType _confirmCb;

  public StrikeConfirmPopUpUiData( int dnaSetDbId, int dnaCodeDbId, PvpTargetDetailData pvpTargetDetailData, StrikeConfirmPopUpUi_ConfirmCbType confirmCb ) : base( UiId.PopUpUi_StrikeConfirmUi, false ) {
    _dnaSetDbId = dnaSetDbId;
    _dnaCodeDbId = dnaCodeDbId;
    _pvpTargetDetailData = pvpTargetDetailData;
    _confirmCb = confirmCb;
  }
} //class StrikeConfirmPopUpUiData
