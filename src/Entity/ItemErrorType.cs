namespace Entity
{
	/// <summary>
	/// Why the server refused a sale, a break-down or a lock.
	/// </summary>
	public enum ItemErrorType
	{
		NONE = 0,
		NOT_OWNED = 1,
		EQUIPPED = 2,
		LOCKED = 3,
		NO_ITEM = 4,
		TOO_MANY = 5,
		// A parts card: no kaizin card in a deck to wear it, or that card has no free slot of its category
		NO_SLOT = 6,
		NOT_EQUIPPED = 7,
		// A deck's last card, which it keeps
		LAST_CARD = 8,
	}
}
