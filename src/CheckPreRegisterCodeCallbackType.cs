/// <summary>
/// Receives whether a pre-registration code is valid (ClSvEventMgr.SendReqCheckPreRegisterCodeEvent).
/// </summary>
public delegate void CheckPreRegisterCodeCallbackType(bool isValid);
