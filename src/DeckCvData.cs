using System.Collections.Generic;

/// <summary>
/// A deck as the view shows it: its index, name and cards.
/// </summary>
public class DeckCvData
{
    public int _deckIndex;
    public string _deckName;
    public List<KaizinCardDataCv> _kaizinCardDataCvList = new List<KaizinCardDataCv>();
}
