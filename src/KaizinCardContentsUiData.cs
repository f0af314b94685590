/// <summary>
/// One entry of the kaizin-card inventory's sort list: its order and its caption.
/// </summary>
public class KaizinCardContentsUiData : ButtonContentsUiData
{
	public KaizinCardContentsUiData(KaizinCardSortMethod kaizinCardSortMethod, string capId) : base(capId, true)
	{
		_kaizinCardSortMethod = kaizinCardSortMethod;
	}

	public KaizinCardSortMethod _kaizinCardSortMethod { get; private set; }
}
