// The game server stand-in (not the real server): login and accounts, /front/login, /front/createAccount,
// /front/findAccount and /front/changePassword. Each answers from the request and the accounts it keeps
// (ServerState); Server calls it under its lock and sends the result back as JSON.
using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace GameServer
{
	public class LoginEndpoints
	{
		// The id types (the client's LoginType)
		public const int Guest = 0;
		public const int Dev = 2;
		public const int LiveAccount = 4;

		// The creation's error codes (the client's ClientErrorCode)
		public const int AlreadyExists = 1;
		public const int InvalidAccountIdFormat = 2;
		public const int CannotCreateAccount = 3;
		public const int NotUse = 5;

		// A dev or live account's id; the password rule of the live-account help
		static readonly Regex s_idRule = new Regex("^[0-9a-zA-Z]{4,14}$");
		static readonly Regex s_passwordRule = new Regex("^(?=.*[a-zA-Z])(?=.*[0-9])[0-9a-zA-Z]{6,14}$");

		readonly ServerState _state;

		public LoginEndpoints(ServerState state)
		{
			_state = state;
		}

		/// <summary>
		/// The account of that kind and id on the client's server. A live account's password must match; with deviceCheck
		/// (the title's login with the saved account) the account must have been played last on this device. A login makes
		/// the device the account's own.
		/// </summary>
		public Entity.LoginResult Login(string body)
		{
			Entity.LoginParam param = ServerState.Parse<Entity.LoginParam>(body);
			Entity.LoginResult result = new Entity.LoginResult();
			result.missionId = -1;

			Account account = _state.FindAccount(param.nation, param.idType, param.accountId);
			if (account == null) {
				result.errorCode = Entity.LoginErrorType.AccountNotFound;
				return result;
			}
			if (account._idType == LiveAccount && account._passwordHash != param.password) {
				result.errorCode = Entity.LoginErrorType.WrongPassword;
				return result;
			}
			if (param.deviceCheck && account._uuid != param.uuid) {
				result.errorCode = Entity.LoginErrorType.DeviceNotMatch;
				return result;
			}

			account._uuid = param.uuid;
			account._lastLogin = ++_state._loginCount;
			Player player = _state._players[account._playerId];
			result.errorCode = Entity.LoginErrorType.None;
			result.playerId = player._playerId;
			result.playerName = player._name;
			result.countryCode = player._countryCode;
			result.missionId = player._missionId;
			// The name comes with the character that the player chooses first
			result.needCharSelect = string.IsNullOrEmpty(player._name);
			result.exp = player._exp;
			result.energy = MissionEndpoints.GetEnergy(player);
			result.maxEnergy = MissionEndpoints.GetMaxEnergy(player);
			return result;
		}

		/// <summary>
		/// A new account on the client's server, logged in on this device: with a new player, or (not newStart) with the
		/// player of the account last played on this device there, to link the two. A second one of the same kind and id
		/// already exists; a closed server takes none.
		/// </summary>
		public Entity.CreateAccountResult CreateAccount(string body)
		{
			Entity.CreateAccountParam param = ServerState.Parse<Entity.CreateAccountParam>(body);
			Entity.CreateAccountResult result = new Entity.CreateAccountResult();

			if (_state._closedNations.Contains(param.nation)) {
				result.errorCode = NotUse;
				return result;
			}
			bool isNamedId = param.idType == Dev || param.idType == LiveAccount;
			if (string.IsNullOrEmpty(param.accountId) || (isNamedId && !s_idRule.IsMatch(param.accountId))) {
				result.errorCode = InvalidAccountIdFormat;
				return result;
			}
			if (param.idType == LiveAccount && string.IsNullOrEmpty(param.password)) {
				result.errorCode = CannotCreateAccount;
				return result;
			}
			if (_state.FindAccount(param.nation, param.idType, param.accountId) != null) {
				result.errorCode = AlreadyExists;
				return result;
			}

			long playerId = 0;
			if (!param.newStart) {
				Account lastAccount = _state.FindLastAccount(a => a._uuid == param.uuid && a._nation == param.nation);
				if (lastAccount != null) {
					playerId = lastAccount._playerId;
				}
			}
			Account account = _state.AddAccount(param.nation, param.idType, param.accountId,
				param.idType == LiveAccount ? param.password : null, param.uuid, playerId);
			account._lastLogin = ++_state._loginCount;
			result.playerId = account._playerId;
			return result;
		}

		/// <summary>
		/// The account last played on the device, on any server; idType -1 where there is none.
		/// </summary>
		public Entity.FindAccountResult FindAccount(string body)
		{
			Entity.FindAccountParam param = ServerState.Parse<Entity.FindAccountParam>(body);
			Entity.FindAccountResult result = new Entity.FindAccountResult();
			result.idType = -1;

			Account account = _state.FindLastAccount(a => a._uuid == param.uuid);
			if (account != null) {
				result.idType = account._idType;
				result.accountId = account._loginId;
			}
			return result;
		}

		/// <summary>
		/// A new password for a live account, given its id, its player's name (empty while none is chosen) and the device it
		/// was last played on. The password comes plain and must keep the rule; it is kept as the login sends it (MD5, hex).
		/// </summary>
		public Entity.ChangePasswordResult ChangePassword(string body)
		{
			Entity.ChangePasswordParam param = ServerState.Parse<Entity.ChangePasswordParam>(body);
			Entity.ChangePasswordResult result = new Entity.ChangePasswordResult();

			if (string.IsNullOrEmpty(param.passwd) || !s_passwordRule.IsMatch(param.passwd)) {
				return result;
			}
			foreach (Account account in _state._accounts.Values) {
				if (account._idType != LiveAccount || account._loginId != param.accountId || account._uuid != param.uuid) {
					continue;
				}
				Player player = _state._players[account._playerId];
				if ((player._name ?? "") != (param.nickname ?? "")) {
					continue;
				}
				account._passwordHash = Md5Hex(param.passwd);
				result.isSuccess = true;
				return result;
			}
			return result;
		}

		internal static string Md5Hex(string text)
		{
			return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(text))).ToLowerInvariant();
		}
	}
}
