/// <summary>
/// Init data of the player's deck view: the battle screen that holds it.
/// </summary>
public class UserKaizinCardDeckUiInitData : IUiInitData
{
	public BattleUiCtrl _battleUiCtrl { get; private set; }

	public UserKaizinCardDeckUiInitData(BattleUiCtrl battleUiCtrl)
	{
		_battleUiCtrl = battleUiCtrl;
	}
}
