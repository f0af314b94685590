// The game server stand-in (not the real server): listens on 127.0.0.1 and answers the client's requests
// from the request and its state. Tests start it in their own process: new Server(options).Start(0).
// A reply is the plain JSON of the result, as ClientResource hands the body to Response.recvString; a
// request it cannot answer gets a status above 299 and {"error": ...}, which the client shows as a network error.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace GameServer
{
	public class Server
	{
		public readonly ServerState _state;
		readonly LoginEndpoints _loginEndpoints;
		readonly WorldServerEndpoints _worldServerEndpoints;
		readonly GachaEndpoints _gachaEndpoints;
		readonly ShopEndpoints _shopEndpoints;
		public readonly HomeEndpoints _homeEndpoints;
		readonly InventoryEndpoints _inventoryEndpoints;
		readonly MissionEndpoints _missionEndpoints;
		readonly BattleEndpoints _battleEndpoints;
		public readonly RaidEndpoints _raidEndpoints;
		public readonly BattleMissionEndpoints _battleMissionEndpoints;
		readonly PvpEndpoints _pvpEndpoints;
		public readonly GiftEndpoints _giftEndpoints;
		public readonly CommunityEndpoints _communityEndpoints;
		readonly CharSelectEndpoints _charSelectEndpoints;
		readonly DailyQuestEndpoints _dailyQuestEndpoints;
		public int _port { get; private set; }
		public string _url { get { return "http://127.0.0.1:" + _port; } }

		HttpListener _listener;
		Thread _thread;

		public Server(ServerOptions options)
		{
			_state = new ServerState(options);
			_loginEndpoints = new LoginEndpoints(_state);
			_worldServerEndpoints = new WorldServerEndpoints(_state);
			_worldServerEndpoints.AddAccounts(options._accounts);
			_gachaEndpoints = new GachaEndpoints(_state);
			_gachaEndpoints.SetUp(options);
			_shopEndpoints = new ShopEndpoints(_state);
			_giftEndpoints = new GiftEndpoints(_state);
			_homeEndpoints = new HomeEndpoints(_state, _shopEndpoints, _giftEndpoints);
			_homeEndpoints.SetUp(options);
			_inventoryEndpoints = new InventoryEndpoints(_state);
			_inventoryEndpoints.SetUp(options);
			_missionEndpoints = new MissionEndpoints(_state, _homeEndpoints);
			_battleEndpoints = new BattleEndpoints(_state, _homeEndpoints);
			_raidEndpoints = new RaidEndpoints(_state, _battleEndpoints);
			_raidEndpoints.SetUp(options);
			_battleMissionEndpoints = new BattleMissionEndpoints(_state, _missionEndpoints, _giftEndpoints);
			_pvpEndpoints = new PvpEndpoints(_state, _homeEndpoints, _battleEndpoints, _giftEndpoints);
			_giftEndpoints.SetUp(options);
			_communityEndpoints = new CommunityEndpoints(_state);
			_communityEndpoints.SetUp(options._commentSpecs);
			_charSelectEndpoints = new CharSelectEndpoints(_state);
			_dailyQuestEndpoints = new DailyQuestEndpoints(_state);
			if (options._energy >= 0) {
				_missionEndpoints.SetEnergy(options._energy);
			}
			foreach (Player player in _state._players.Values) {
				if (options._ec >= 0) {
					player._ec = options._ec;
				}
				if (options._battleEnergy >= 0) {
					player._battleEnergy = options._battleEnergy;
				}
			}
		}

		/// <summary>
		/// Port 0 picks a free loopback port; _port and _url tell which.
		/// </summary>
		public void Start(int port)
		{
			if (port == 0) {
				port = GetFreePort();
			}
			_port = port;
			_listener = new HttpListener();
			_listener.Prefixes.Add(_url + "/");
			_listener.Start();
			_thread = new Thread(Listen) { IsBackground = true, Name = "GameServer" };
			_thread.Start();
		}

		public void Stop()
		{
			if (_listener == null) {
				return;
			}
			_listener.Close();
			_listener = null;
			_thread.Join(1000);
		}

		static int GetFreePort()
		{
			TcpListener tcp = new TcpListener(IPAddress.Loopback, 0);
			tcp.Start();
			int port = ((IPEndPoint)tcp.LocalEndpoint).Port;
			tcp.Stop();
			return port;
		}

		void Listen()
		{
			HttpListener listener = _listener;
			while (listener.IsListening) {
				HttpListenerContext context;
				try {
					context = listener.GetContext();
				}
				catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException) {
					return;
				}
				ThreadPool.QueueUserWorkItem(_ => Handle(context));
			}
		}

		void Handle(HttpListenerContext context)
		{
			HttpListenerRequest req = context.Request;
			string path = req.Url.AbsolutePath;
			Console.WriteLine("{0} {1} {2} api-version={3} dev-group={4}", DateTime.Now.ToString("HH:mm:ss"), req.HttpMethod,
				req.Url.PathAndQuery, req.Headers["X-Api-Version"] ?? "-", req.Headers["X-Dev-Group"] ?? "-");
			try {
				string body;
				using (StreamReader reader = new StreamReader(req.InputStream, Encoding.UTF8)) {
					body = reader.ReadToEnd();
				}
				lock (_state._lock) {
					if (req.HttpMethod == "POST" && path == "/version/check2") {
						HandleCheckVersion(context, body);
					}
					else if (req.HttpMethod == "POST" && path == "/front/login") {
						SendReply(context, _loginEndpoints.Login(body));
					}
					else if (req.HttpMethod == "POST" && path == "/front/createAccount") {
						SendReply(context, _loginEndpoints.CreateAccount(body));
					}
					else if (req.HttpMethod == "POST" && path == "/front/findAccount") {
						SendReply(context, _loginEndpoints.FindAccount(body));
					}
					else if (req.HttpMethod == "POST" && path == "/front/changePassword") {
						SendReply(context, _loginEndpoints.ChangePassword(body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/startServerMigration")) {
						SendReply(context, _worldServerEndpoints.StartServerMigration(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/selectChar")) {
						SendReply(context, _charSelectEndpoints.SelectChar(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/dailyQuests/status")) {
						SendReply(context, _dailyQuestEndpoints.Status(path));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/dailyQuests/accept")) {
						SendReply(context, _dailyQuestEndpoints.Accept(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/setCountryCode")) {
						SendReply(context, _worldServerEndpoints.SetCountryCode(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/gacha/getGachaHomeInfo")) {
						SendReply(context, _gachaEndpoints.GetGachaHomeInfo(path, _url + "/links/"));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/gacha/playGacha")) {
						SendReply(context, _gachaEndpoints.PlayGacha(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/shop/getEcItemList")) {
						SendReply(context, _shopEndpoints.GetEcItemList(path));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/shop/checkBuyMyCard")) {
						SendReply(context, _shopEndpoints.CheckBuyMyCard(path));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/shop/rewardCpi")) {
						SendReply(context, _shopEndpoints.RewardCpi(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/miscBattle/begin")) {
						SendReply(context, _battleEndpoints.Begin(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/miscBattle/end")) {
						SendReply(context, _battleEndpoints.End(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/raidRooms/list")) {
						SendReply(context, _raidEndpoints.List(path));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/enter3")) {
						SendReply(context, _raidEndpoints.Enter(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/checkout")) {
						SendReply(context, _raidEndpoints.Checkout(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/raidRooms/") && path.EndsWith("/get")) {
						SendReply(context, _raidEndpoints.Get(path));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/railBattle/begin")) {
						SendReply(context, _raidEndpoints.BeginRail(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/railBattle/end")) {
						SendReply(context, _raidEndpoints.EndRail(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/missionRoom/begin")) {
						SendReply(context, (object)_battleMissionEndpoints.Begin(path, body) ?? _missionEndpoints.Begin(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && (path.EndsWith("/missionRoom/end") || path.EndsWith("/missionRoom/endDev"))) {
						SendReply(context, _missionEndpoints.End(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/missionRoom/reward")) {
						SendReply(context, _battleMissionEndpoints.Reward(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/missionRoom/cancel")) {
						SendReply(context, _missionEndpoints.Cancel(path));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/items/useItem")) {
						SendReply(context, _missionEndpoints.UseItem(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.Contains("/areas/")) {
						SendReply(context, _missionEndpoints.Area(path));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/giveReward")) {
						SendReply(context, _missionEndpoints.GiveReward(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/msgs/sendComment")) {
						SendReply(context, _communityEndpoints.SendComment(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/msgs/list")) {
						SendReply(context, _communityEndpoints.List(path));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/msgs/sendBefriendMsg")) {
						SendReply(context, _missionEndpoints.SendBefriendMsg(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/findStrangers")) {
						SendReply(context, _missionEndpoints.FindStrangers(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/kaizinCards/list")) {
						SendReply(context, _inventoryEndpoints.KaizinCardList(path));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/kaizinCards/equip")) {
						SendReply(context, _inventoryEndpoints.EquipKaizinCard(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/kaizinCards/unequip")) {
						SendReply(context, _inventoryEndpoints.UnequipKaizinCard(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/items/sell")) {
						SendReply(context, _inventoryEndpoints.Sell(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/items/lock")) {
						SendReply(context, _inventoryEndpoints.Lock(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/items/breakDown")) {
						SendReply(context, _inventoryEndpoints.BreakDown(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/partsCards/list")) {
						SendReply(context, _inventoryEndpoints.PartsCardList(path));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/partsCards/equip")) {
						SendReply(context, _inventoryEndpoints.EquipPartsCard(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/partsCards/unequip")) {
						SendReply(context, _inventoryEndpoints.UnequipPartsCard(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/getPlayerStatus")) {
						SendReply(context, _homeEndpoints.GetPlayerStatus(path));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/getAgitStatus")) {
						SendReply(context, _homeEndpoints.GetAgitStatus(path));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/getWebNotice")) {
						SendReply(context, _homeEndpoints.GetWebNotice(path));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/getLoginPopUp")) {
						SendReply(context, _homeEndpoints.GetLoginPopUp(path));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/dnaSets/get")) {
						SendReply(context, _homeEndpoints.GetDnaSets(path));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/findDnaPlayers")) {
						SendReply(context, _homeEndpoints.FindDnaPlayers(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/gifts/list")) {
						SendReply(context, _giftEndpoints.List(path));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/gifts/accept")) {
						SendReply(context, _giftEndpoints.Accept(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/battlePlayers/")) {
						SendReply(context, _pvpEndpoints.GetBattlePlayer(path));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/strikeBattle/begin2")) {
						SendReply(context, _pvpEndpoints.BeginStrikeBattle(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/strikeBattle/end2")) {
						SendReply(context, _pvpEndpoints.EndStrikeBattle(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/rankingBattle/begin")) {
						SendReply(context, _pvpEndpoints.BeginRankingBattle(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/rankingBattle/end")) {
						SendReply(context, _pvpEndpoints.EndRankingBattle(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/liveEvent/rankingBattle/getEventStatus")) {
						SendReply(context, _pvpEndpoints.GetEventStatus(path));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/liveEvent/rankingBattle/getWorldRankingBoard")) {
						SendReply(context, _pvpEndpoints.GetWorldRankingBoard(path, body));
					}
					else if (req.HttpMethod == "POST" && path.StartsWith("/players/") && path.EndsWith("/liveEvent/rankingBattle/getGroupRankingBoard")) {
						SendReply(context, _pvpEndpoints.GetGroupRankingBoard(path, body));
					}
					else if (req.HttpMethod == "GET" && path.StartsWith("/links/")) {
						SendText(context, 200, "game server stand-in: the page of " + path.Substring("/links/".Length));
					}
					else {
						SendError(context, 404, "no such path: " + req.HttpMethod + " " + path);
					}
					// A mission or battle that ended counts for the day's quests
					_dailyQuestEndpoints.Count(path);
				}
			}
			catch (JsonException e) {
				SendError(context, 400, "bad request body: " + e.Message);
			}
			catch (Exception e) {
				Console.WriteLine(e);
				SendError(context, 500, e.Message);
			}
		}

		void HandleCheckVersion(HttpListenerContext context, string body)
		{
			Entity.CheckVersionParam param = ServerState.Parse<Entity.CheckVersionParam>(body);
			if (!string.IsNullOrEmpty(param.uuid)) {
				_state._devices[param.uuid] = param;
			}

			string links = _url + "/links/";
			Entity.CheckVersionResult result = new Entity.CheckVersionResult();
			result.apiVersion = _state._apiVersion;
			result.devGroup = _state.GetDevGroup(param.uuid);
			result.gameServerUrl = _url;
			result.bundleRev = 0;
			result.bundleUrl = _url + "/bundles/";
			result.inviteOff = false;
			result.isForceUpdate = _state.IsForceUpdate(param.clientRev);
			result.isServerDown = _state._isServerDown;
			if (_state._isServerDown) {
				result.serverDownBeginTime = ServerState.ToServerTime(_state._serverDownBeginTime);
				result.serverDownEndTime = ServerState.ToServerTime(_state._serverDownEndTime);
				result.serverDownUrl = links + "maintenance";
			}
			result.androidDownloadUrl = links + "store/android";
			result.tstoreDownloadUrl = links + "store/tstore";
			result.iosDownloadUrl = links + "store/ios";
			result.cafeUrl = links + "cafe";
			result.snsUrl = links + "sns";
			result.fbInviteBanner = links + "fbInviteBanner";
			result.lostAccountUrl = links + "lostAccount?";
			result.userReviewUrl = links + "store/review";
			result.lineButtonUrl = links + "line/msg/text/";
			SendReply(context, result);
		}

		void SendReply(HttpListenerContext context, object result)
		{
			Send(context, 200, "application/json", JsonConvert.SerializeObject(result));
		}

		void SendError(HttpListenerContext context, int status, string message)
		{
			Send(context, status, "application/json", JsonConvert.SerializeObject(new { error = message }));
		}

		void SendText(HttpListenerContext context, int status, string text)
		{
			Send(context, status, "text/plain; charset=utf-8", text);
		}

		void Send(HttpListenerContext context, int status, string contentType, string text)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(text);
			try {
				HttpListenerResponse res = context.Response;
				res.StatusCode = status;
				res.ContentType = contentType;
				res.ContentLength64 = bytes.Length;
				res.OutputStream.Write(bytes, 0, bytes.Length);
				res.Close();
			}
			catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is IOException) {
				// The listener already answered (e.g. 411 to a POST without a length) or the client left.
			}
		}
	}
}
