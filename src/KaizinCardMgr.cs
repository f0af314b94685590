using System.Collections.Generic;

/// <summary>
/// The player's kaizin cards as the client logic keeps them: the last card list that the server gave.
/// </summary>
public class KaizinCardMgr
{
	private List<KaizinCardDataCv> _kaizinCardDataCvList = new List<KaizinCardDataCv>();

	public int _maxKaizinCardCount { get; private set; }

	public void UpdateKaizinCardList(Entity.KaizinCardListResult result)
	{
		_kaizinCardDataCvList.Clear();
		foreach (Entity.OwnedKaizinCard card in result.kaizinCards)
		{
			KaizinCardDataCv kaizinCardDataCv = new KaizinCardDataCv(card.no, card.itemId, card.isEquipped, null, card.skillLv, card.extLv, card.cost,
				card.cal, card.isNew, SupporterType.None, card.partsCards == null ? null : card.partsCards.ConvertAll(parts => new PartsCardDataCv(parts.no, parts.itemId, true, parts.ctime)),
				KaizinCardLockType.None);
			kaizinCardDataCv._isLock = card.isLocked;
			// The one deck links the cards that it holds
			kaizinCardDataCv._isLinkedByDeck = card.isEquipped;
			_kaizinCardDataCvList.Add(kaizinCardDataCv);
		}
		_maxKaizinCardCount = result.maxKaizinCardCount;
	}

	// Copies: the screens change their cards' flags (the deck editor's rows clear _isEquipped), which the battles read here
	public List<KaizinCardDataCv> GetKaizinCardDataCvList()
	{
		return _kaizinCardDataCvList.ConvertAll(card => card.Clone());
	}

	// The equipped cards, in list order, as a battle deck takes them.
	public void GetEquipKaizinCardList(List<KaizinCardData> kaizinCardDataList)
	{
		foreach (KaizinCardDataCv kaizinCardDataCv in _kaizinCardDataCvList)
		{
			if (!kaizinCardDataCv._isEquipped)
			{
				continue;
			}
			Entity.KaizinCard kaizinCard = new Entity.KaizinCard();
			kaizinCard.itemId = kaizinCardDataCv._id;
			kaizinCard.extLv = kaizinCardDataCv._extLv;
			kaizinCard.cal = kaizinCardDataCv._accCal;
			kaizinCardDataList.Add(new KaizinCardData(ActorType.User, OpponentType.Enemy, kaizinCard, kaizinCardDataList.Count));
		}
	}

	// The cost of the deck: the equipped cards' costs summed.
	public int GetTotalLeaderDeckCost()
	{
		int cost = 0;
		foreach (KaizinCardDataCv kaizinCardDataCv in _kaizinCardDataCvList)
		{
			if (kaizinCardDataCv._isEquipped)
			{
				cost += kaizinCardDataCv._cost;
			}
		}
		return cost;
	}

	public int GetKaizinCardCount()
	{
		return _kaizinCardDataCvList.Count;
	}
}
