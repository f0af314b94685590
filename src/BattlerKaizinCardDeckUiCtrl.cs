/// <summary>
/// The deck view of the player's deck in a battle.
/// </summary>
public class BattlerKaizinCardDeckUiCtrl : KaizinCardDeckUiCtrl
{
}
