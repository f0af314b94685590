/// <summary>
/// Receives the conquest event that MissionEventMgr drew for a spin.
/// </summary>
public delegate void CheckAndGetConquestEventCvDataCb(ConquestEventCvData conquestEventCvData);
