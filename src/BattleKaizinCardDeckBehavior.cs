/*
 * Base for the strategy that fills a deck from card data: it keeps the deck given at construction,
 * and subclasses implement Init to build the cards and the guts total.
 */
using System.Collections.Generic;

/// <summary> カイジンデッキの振る舞いの基底クラス </summary>
public abstract class BattleKaizinCardDeckBehavior
{
	protected BattleKaizinCardDeck _battleKaizinCardDeck;

	/// <summary> 初期化 </summary>
	public abstract void Init(BattleKaizinCardDeck battleKaizinCardDeck, List<BattleKaizinCardData> battleKaizinCardDataList, ref List<ActionCvData> buffCvDataList, ref int totalGuts);

	public BattleKaizinCardDeckBehavior(BattleKaizinCardDeck deck)
	{
		_battleKaizinCardDeck = deck;
	}
}
