/// <summary>
/// Receives the server's reply to a ClientResource request.
/// </summary>
public delegate void OnRecvCallback(Response res);
