/// <summary>
/// The event that a conquest-machine slot pattern triggers in a mission.
/// </summary>
public enum MissionEventType
{
	Invalid,
	RecoveryCoin,
	ConquestEvent,
	PartsCardReward,
	KaizinCardReward,
	AcdBattle,
	ReplayEvent,
}
