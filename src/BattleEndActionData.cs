/// <summary>
/// The end of a PvP battle, as ClientActionRecorder keeps it.
/// </summary>
public class BattleEndActionData : ClientActionData
{
	public BattleEndActionData()
		: base(Entity.ClientActionType.BattleEnd)
	{
	}

	// [type, time]
	public override string GetJsonArray()
	{
		return "[" + GetJsonArrayHead() + "]";
	}
}
