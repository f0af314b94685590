/// <summary>
/// Receives the version check's result when the server lets the client in.
/// </summary>
public delegate void CheckVersionCb(Entity.CheckVersionResult result);
