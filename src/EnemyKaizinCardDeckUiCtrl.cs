/// <summary>
/// The deck view of an enemy deck.
/// </summary>
public class EnemyKaizinCardDeckUiCtrl : KaizinCardDeckUiCtrl
{
}
