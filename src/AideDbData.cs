using System.Collections.Generic;

/// <summary>
/// A row of the aide table (AideDb): the kaizin cards that a leader's aide can give, by index.
/// </summary>
public class AideDbData
{
	public int id;
	public List<long> aideKaizinCardList;
	// The voice lines that it says when the gacha gives a super rare card
	public List<AideSoundDbData> gachaSuperRare;
}
