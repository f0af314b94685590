/// <summary>
/// What the strike confirm pop-up calls once the server has let the battle begin: the target and the battle's data.
/// </summary>
public delegate void StrikeConfirmPopUpUi_ConfirmCbType(PvpTargetDetailData pvpTargetDetailData, PvpBattleUiData pvpBattleUiData);
