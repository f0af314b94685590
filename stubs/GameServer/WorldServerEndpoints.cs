// The game server stand-in (not the real server): the move to the world server (nation 0),
// /players/{0}/startServerMigration and /players/{0}/setCountryCode. Each answers from the request and the
// accounts and players it keeps (ServerState); Server calls it under its lock and sends the result back as JSON.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace GameServer
{
	public class WorldServerEndpoints
	{
		// The world server's nation
		public const int WorldNation = 0;
		// The id types (the client's LoginType): a guest cannot move
		const int Guest = LoginEndpoints.Guest;
		const int LiveAccount = LoginEndpoints.LiveAccount;

		readonly ServerState _state;

		public WorldServerEndpoints(ServerState state)
		{
			_state = state;
		}

		/// <summary>
		/// The live accounts that the command line names (--account NATION:ID:PASSWORD:NAME[:LV]), each with a player of
		/// that name and level, as if made and played before: the accounts that the servers hold when the move starts.
		/// </summary>
		public void AddAccounts(List<string> specs)
		{
			foreach (string spec in specs) {
				string[] parts = spec.Split(':');
				if (parts.Length < 4 || parts.Length > 5) {
					throw new FormatException("--account " + spec + ": NATION:ID:PASSWORD:NAME[:LV]");
				}
				Account account = _state.AddAccount(int.Parse(parts[0]), LiveAccount, parts[1], LoginEndpoints.Md5Hex(parts[2]), null, 0);
				Player player = _state._players[account._playerId];
				player._name = parts[3];
				if (parts.Length == 5) {
					player._lv = int.Parse(parts[4]);
					if (player._lv < 1 || player._lv > MissionEndpoints.MaxLevel) {
						throw new FormatException("--account " + spec + ": LV runs from 1 to " + MissionEndpoints.MaxLevel + ", the levels of the level table");
					}
				}
			}
		}

		/// <summary>
		/// Moves the player's account (the one on a regional server that logged in last) to the world server. An empty
		/// account name, password or player name keeps the account's own. A guest cannot move (5, no name). Where the
		/// world server holds the same sign-in already, the answer is 5 with that player's name and level, unless forced:
		/// then that account goes and this one moves over it; an account name that another sign-in holds there is 5 with
		/// no name. A player name that another player there holds is 6, with that name. The moved player keeps its name,
		/// level and country.
		/// </summary>
		public Entity.ServerMigrationResult StartServerMigration(string path, string body)
		{
			Entity.StartServerMigrationParam param = ServerState.Parse<Entity.StartServerMigrationParam>(body);
			Entity.ServerMigrationResult result = new Entity.ServerMigrationResult();
			Player player = _state.FindPlayer(path);

			Account account = _state.FindLastAccount(a => a._playerId == player._playerId && a._nation != WorldNation);
			if (account == null) {
				result.error = (int)Entity.ServerMigrationErrorCode.ALREADY_MIGRATED;
				return result;
			}
			if (account._idType == Guest) {
				result.error = (int)Entity.ServerMigrationErrorCode.ACCOUNT_NAME_IS_ALREADY;
				return result;
			}

			string loginId = string.IsNullOrEmpty(param.accountName) ? account._loginId : param.accountName;
			Account worldAccount = _state.FindAccount(WorldNation, account._idType, loginId);
			if (worldAccount != null) {
				bool isSameSignIn = loginId == account._loginId && worldAccount._passwordHash == account._passwordHash;
				if (!isSameSignIn || !param.forced) {
					result.error = (int)Entity.ServerMigrationErrorCode.ACCOUNT_NAME_IS_ALREADY;
					if (isSameSignIn) {
						Player worldPlayer = _state._players[worldAccount._playerId];
						result.playerName = worldPlayer._name;
						result.lv = worldPlayer._lv;
					}
					return result;
				}
			}

			string playerName = string.IsNullOrEmpty(param.playerName) ? player._name : param.playerName;
			if (IsNameTaken(playerName, player._playerId, worldAccount)) {
				result.error = (int)Entity.ServerMigrationErrorCode.LEADER_NAME_IS_ALREADY;
				result.playerName = playerName;
				return result;
			}

			if (worldAccount != null) {
				RemoveAccount(worldAccount);
			}
			account._nation = WorldNation;
			account._loginId = loginId;
			if (!string.IsNullOrEmpty(param.password)) {
				account._passwordHash = param.password;
			}
			player._name = playerName;
			result.error = (int)Entity.ServerMigrationErrorCode.NONE;
			result.playerName = player._name;
			result.lv = player._lv;
			return result;
		}

		/// <summary>
		/// Sets the player's country to the code chosen, and answers it.
		/// </summary>
		public Entity.SetCountryCodeResult SetCountryCode(string path, string body)
		{
			Entity.SetCountryCodeParam param = ServerState.Parse<Entity.SetCountryCodeParam>(body);
			Player player = _state.FindPlayer(path);
			player._countryCode = param.countryCode ?? "";

			Entity.SetCountryCodeResult result = new Entity.SetCountryCodeResult();
			result.countryCode = player._countryCode;
			return result;
		}

		// Whether another player on the world server has the name; the player of the account that goes is not counted
		bool IsNameTaken(string name, long playerId, Account leavingAccount)
		{
			foreach (Account account in _state._accounts.Values) {
				if (account._nation != WorldNation || account == leavingAccount || account._playerId == playerId) {
					continue;
				}
				if (_state._players[account._playerId]._name == name) {
					return true;
				}
			}
			return false;
		}

		// The account goes, and its player with it when no other account plays it
		void RemoveAccount(Account account)
		{
			_state._accounts.Remove(account._accountId);
			foreach (Account other in _state._accounts.Values) {
				if (other._playerId == account._playerId) {
					return;
				}
			}
			_state._players.Remove(account._playerId);
		}
	}
}
