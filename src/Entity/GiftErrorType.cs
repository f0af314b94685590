namespace Entity
{
	/// <summary>
	/// Why a gift could not be taken from the gift box.
	/// </summary>
	public enum GiftErrorType
	{
		None,
		NoSuchGift,
		KaizinCardInventoryFull,
		PartsCardInventoryFull,
		ConspiracyPointFull,
	}
}
