using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// A player as a battle opponent or helper: profile, powers and the cards of the deck (an empty slot is null).
	/// </summary>
	public class BattlePlayer
	{
		public long playerId;
		public string name;
		public int kaizinType;
		public int lv;
		public int strikeRank;
		public int ofsPower;
		public int dfsPower;
		public int agitId;
		public int costumeId;
		public string countryCode;
		public List<KaizinCard> kaizinCards;
		public List<PartsCard> partsCards;
	}
}
