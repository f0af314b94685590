/// <summary>
/// A row of the rarity table (RarityDb): the art of a card of that rarity, and what a supporter of
/// that rarity gives (0.1 is 10%).
/// </summary>
public class RarityDbData
{
	public int id;
	public string spName;
	public string imgFontPath;
	public string borderTxPath;
	public string kaizinThumbBorderSpName;
	public float supporterRatio;
}
