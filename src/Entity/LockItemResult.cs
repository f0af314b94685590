namespace Entity
{
	/// <summary>
	/// The answer to a lock (error: ItemErrorType): whether the item is locked now.
	/// </summary>
	public class LockItemResult
	{
		public int error;
		public bool isLocked;
	}
}
