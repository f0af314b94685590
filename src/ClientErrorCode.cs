/// <summary>
/// The client's result codes; NoError, Success and Empty are one value, since callers test success under each name.
/// </summary>
public enum ClientErrorCode
{
	NoError,
	AlreadyExists,
	InvalidAccountIdFormat,
	CannotCreateAccount,
	LockedUUID,
	NotUse,
	InvalidFriend,
	NotEnoughCash,
	NotEnoughBattleEnergy,
	NotEnoughGachaTicket,
	OverMaxKaizinCard,
	NotFoundTarget,
	NotEnoughConspiracyPoint,
	Success = NoError,
	Empty = NoError,
}
