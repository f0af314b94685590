/// <summary>
/// Receives the result of a mission event that is worked out later (MissionScene.HandleConquestEvent).
/// </summary>
public delegate void HandleMissionEventCb(SmResultDataCv smResultDataCv);
