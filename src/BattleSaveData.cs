/// <summary>
/// What is saved of a battle in progress so that it can be resumed.
/// </summary>
public class BattleSaveData
{
    public int _userCurGuts;
    public int _userKaizinCardSetIndex;
    public int _opponentCurGuts;
    public bool _isActiveBattleBuffItem;
}
