/// <summary>
/// Called by a gift row (PresentContentsUiCtrl) with the server's answer to its accept.
/// </summary>
public delegate void PresentAcceptCb(ClCvEventMgr.ResAcceptGiftEventArgs eventArgs);
