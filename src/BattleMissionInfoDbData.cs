/// <summary>
/// A row of the battle mission table (BattleMissionInfoDb): the cards of the kaizin type that take less damage in the
/// mission, by the resistance (the share of the damage taken off, 0 to 1).
/// </summary>
public class BattleMissionInfoDbData
{
	public int id;
	public float resistance;
	public KaizinType kaizinType;
}
