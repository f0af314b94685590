// The game server stand-in (not the real server): what it keeps in memory, and the switches a person would
// set on a real server (maintenance, a forced update, the developers' devices).
using System;
using System.Collections.Generic;

namespace GameServer
{
	public class Account
	{
		public long _accountId;
		public string _uuid;
		public int _devGroup;
	}

	public class Player
	{
		public long _playerId;
		public long _accountId;
		public string _name;
	}

	public class ServerState
	{
		public readonly object _lock = new object();

		public string _apiVersion;
		public bool _isForceUpdate;
		public int _minRev;
		public bool _isServerDown;
		public DateTime _serverDownBeginTime;
		public DateTime _serverDownEndTime;
		public HashSet<string> _devUuids = new HashSet<string>();

		public Dictionary<long, Account> _accounts = new Dictionary<long, Account>();
		public Dictionary<long, Player> _players = new Dictionary<long, Player>();
		// The devices that asked for a version check, with their last request.
		public Dictionary<string, Entity.CheckVersionParam> _devices = new Dictionary<string, Entity.CheckVersionParam>();

		public ServerState(ServerOptions options)
		{
			_apiVersion = options._apiVersion;
			_isForceUpdate = options._forceUpdate;
			_minRev = options._minRev;
			foreach (string uuid in options._devUuids) {
				_devUuids.Add(uuid);
			}
			if (options._maintenance) {
				SetServerDown(DateTime.UtcNow, options._maintenanceMinutes);
			}
		}

		public void SetServerDown(DateTime beginTime, int minutes)
		{
			_isServerDown = true;
			_serverDownBeginTime = beginTime;
			_serverDownEndTime = beginTime.AddMinutes(minutes);
		}

		// 1 for a device that a switch names as a developer's, else the devGroup of its account.
		public int GetDevGroup(string uuid)
		{
			if (string.IsNullOrEmpty(uuid)) {
				return 0;
			}
			if (_devUuids.Contains(uuid)) {
				return 1;
			}
			foreach (Account account in _accounts.Values) {
				if (account._uuid == uuid && account._devGroup > 0) {
					return account._devGroup;
				}
			}
			return 0;
		}

		public bool IsForceUpdate(int clientRev)
		{
			return _isForceUpdate || clientRev < _minRev;
		}
	}
}
