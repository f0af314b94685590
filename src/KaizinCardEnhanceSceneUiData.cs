/// <summary>
/// What the card enhance scene opens with: the card to enhance (null: the player picks one) and the
/// tab (1 evolve, 2 level extend, 3 skill enhance).
/// </summary>
public class KaizinCardEnhanceSceneUiData : IUiData
{
	public KaizinCardDataCv _baseKaizinCardDataCv { get; private set; }
	public int _tabIndex { get; private set; }

	public KaizinCardEnhanceSceneUiData(KaizinCardDataCv baseKaizinCardDataCv, int tabIndex)
	{
		_baseKaizinCardDataCv = baseKaizinCardDataCv;
		_tabIndex = tabIndex;
	}
}
