using System.Collections.Generic;
using System.Text;

/// <summary>
/// The start of a PvP battle, as ClientActionRecorder keeps it: the opponent's cards.
/// </summary>
public class BattleStartActionData : ClientActionData
{
	private List<Entity.KaizinCard> _kaizinCardList;

	public BattleStartActionData(List<Entity.KaizinCard> kaizinCardList)
		: base(Entity.ClientActionType.BattleStart)
	{
		_kaizinCardList = kaizinCardList;
	}

	// [type, time, [card id...]]
	public override string GetJsonArray()
	{
		StringBuilder builder = new StringBuilder();
		builder.Append("[").Append(GetJsonArrayHead()).Append(",[");
		for(int i = 0; i < _kaizinCardList.Count; i++) {
			builder.Append(i > 0 ? "," : "").Append(_kaizinCardList[i].itemId);
		}
		builder.Append("]]");
		return builder.ToString();
	}
}
