using System.Collections.Generic;

/// <summary>
/// The player's parts cards as the client logic keeps them: the last parts list that the server gave.
/// </summary>
public class PartsCardMgr
{
	private List<PartsCardDataCv> _partsCardDataCvList = new List<PartsCardDataCv>();

	public void UpdatePartsCardList(Entity.PartsCardListResult result)
	{
		_partsCardDataCvList.Clear();
		foreach (Entity.OwnedPartsCard card in result.partsCards)
		{
			_partsCardDataCvList.Add(new PartsCardDataCv(card.no, card.itemId, card.kaizinCardNo != 0, card.ctime));
		}
	}

	public List<PartsCardDataCv> GetPartsCardDataCvList()
	{
		return new List<PartsCardDataCv>(_partsCardDataCvList);
	}
}
