namespace Entity
{
	/// <summary>
	/// The kind of a recorded client action, sent as an int at the head of its entry in the action log.
	/// </summary>
	public enum ClientActionType
	{
		CmSpin,
		BattleStart,
		BattleEnd,
	}
}
