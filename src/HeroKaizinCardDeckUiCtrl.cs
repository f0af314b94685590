/// <summary>
/// The deck view of a hero (UniversalCop) deck.
/// </summary>
public class HeroKaizinCardDeckUiCtrl : KaizinCardDeckUiCtrl
{
}
