// The game server stand-in (not the real server): the character select, /players/{0}/selectChar. It answers from the
// request and the players it keeps (ServerState); Server calls it under its lock and sends the result back as JSON.
using System.Linq;

namespace GameServer
{
	public class CharSelectEndpoints
	{
		public const int EmptyName = 1;
		// The card that a new player starts with in its deck: the level-1 Recruit of the card table (KaizinCardDb)
		public const int FirstKaizinCardId = 10000001;

		readonly ServerState _state;

		public CharSelectEndpoints(ServerState state)
		{
			_state = state;
		}

		/// <summary>
		/// Makes the player from its first choice: its leader, name and country. An empty name is refused, and so is a name
		/// that another player holds; the player of the invite code, where one is given, counts one more friend invited.
		/// The player starts with one card in its deck.
		/// </summary>
		public Entity.SelectCharResult SelectChar(string path, string body)
		{
			Entity.SelectCharParam param = ServerState.Parse<Entity.SelectCharParam>(body);
			Entity.SelectCharResult result = new Entity.SelectCharResult();
			Player player = _state.FindPlayer(path);

			string name = (param.playerName ?? "").Trim();
			if (name.Length == 0) {
				result.errorCode = EmptyName;
				return result;
			}
			if (_state._players.Values.Any(p => p != player && p._name == name)) {
				result.errorCode = (int)Entity.ServerMigrationErrorCode.LEADER_NAME_IS_ALREADY;
				return result;
			}

			player._name = name;
			player._leaderId = param.leaderId;
			player._countryCode = param.countryCode ?? "";
			player._equippedKaizinCardNos.Add(_state.AddKaizinCard(player, new Entity.KaizinCard { itemId = FirstKaizinCardId }));
			Player inviter;
			if (param.inviteCode != player._playerId && _state._players.TryGetValue(param.inviteCode, out inviter)) {
				inviter._invitedFriendCount++;
			}
			return result;
		}
	}
}
