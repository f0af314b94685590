/// <summary>
/// What a skill's conditions are checked against: the battle, the side, both decks' guts and the slot pattern.
/// </summary>
public class InputSkillParam
{
	public InputSkillParam(BattleType battleType, ActorType actorType, int curGuts, int maxGuts, int enemyGuts, int enemyMaxGuts, int slotPatternId)
	{
		_battleType = battleType;
		_actorType = actorType;
		_curGuts = curGuts;
		_maxGuts = maxGuts;
		_enemyGuts = enemyGuts;
		_enemyMaxGuts = enemyMaxGuts;
		_slotPatternId = slotPatternId;
	}

	public BattleType _battleType { get; private set; }
	public ActorType _actorType { get; private set; }
	public int _curGuts { get; private set; }
	public int _maxGuts { get; private set; }
	public int _enemyGuts { get; private set; }
	public int _enemyMaxGuts { get; private set; }
	public int _slotPatternId { get; private set; }
}
