/*
 * Fills a deck from card data. It creates one card per entry in order and groups the cards into
 * sets of at most three, one set per row. It adds each entry's max guts to the caller's total.
 */
using System.Collections.Generic;

/// <summary> クエストのカイジンデッキの振る舞いクラス   </summary>
public class NormalKaizinCardDeckBehavior : BattleKaizinCardDeckBehavior
{
	public NormalKaizinCardDeckBehavior(BattleKaizinCardDeck deck)
		: base(deck)
	{
	}

	/// <summary> 初期化 </summary>
	public override void Init(BattleKaizinCardDeck battleKaizinCardDeck, List<BattleKaizinCardData> battleKaizinCardDataList, ref List<ActionCvData> buffCvDataList, ref int totalGuts)
	{
		int slot = 0;
		int row = 0;

		List<BattleKaizinCard> kaizinCardList = new List<BattleKaizinCard>();

		for ( int i = 0; i < battleKaizinCardDataList.Count; i++ ) {

			BattleKaizinCardData battleCardData = battleKaizinCardDataList[i];

			totalGuts += battleCardData._maxGuts;

			// バトルデッキのカイジンカードを作ります。
			BattleKaizinCard kaizinCard = new BattleKaizinCard(battleKaizinCardDeck, battleCardData, slot, row);

			if ( slot != -1 ) {
				slot++;
			}

			kaizinCardList.Add(kaizinCard);

			// A set closes at three cards or at the last entry, so 7 entries give sets of 3, 3 and
			// 1 in rows 0, 1 and 2, with slots 0 to 2 inside each row.
			if ( kaizinCardList.Count == 3 || i == battleKaizinCardDataList.Count - 1 ) {

				BattleKaizinCardSet battleKaizinCardSet = new BattleKaizinCardSet(kaizinCardList);
				battleKaizinCardDeck._battleKaizinCardSetList.Add(battleKaizinCardSet);

				slot = 0;
				// Clearing is safe here because the set copied the list.
				kaizinCardList.Clear();
				row++;
			}

			battleKaizinCardDeck._deckKaizinCardList.Add(kaizinCard);
		}
	}
}
