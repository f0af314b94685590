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
	}
}
