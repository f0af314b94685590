// The game server stand-in (not the real server): its command line.
//   dotnet run --project stubs/GameServer -- [--port 8910] [--api-version V] [--force-update] [--min-rev N]
//                                              [--maintenance] [--maintenance-minutes M] [--dev-uuid UUID]...
//                                              [--closed-nation N]... (a server, by nation, that takes no new accounts)
//                                              [--account NATION:ID:PASSWORD:NAME[:LV]]... (a live account made before, with its player; LV 1 to 20, as the level table)
//                                              [--gifts N] [--dna COMPITEMID:PIECENO[:COUNT]]... (the gifts and DNA pieces that those players hold)
//                                              [--gift TYPE:ID:COUNT[:GIFTTYPE]]... (a gift of one reward for those players: 1 money, 2 an item or card, 3 a costume, 19 EC, 20 conspiracy points; why: 7 a collection reward)
//                                              [--comment SENDER_PLAYER_ID:TEXT]... (a comment from that player to each other one)
//                                              [--web-notice URL] (the event notice posted) [--live-event TYPE]... [--kaizin-type-buff TYPE]
//                                              [--conspiracy-point N] [--gacha-ticket N] (what those players hold for the gacha)
//                                              [--gacha-event NO] (the live event whose box gacha is open; none by default)
//                                              [--kaizin-cards CARDID[@CAL][e][xCOUNT],...]... (the cards those players hold; e: in a deck)
//                                              [--parts-cards CARDID[xCOUNT],...]... (the parts cards those players hold)
//                                              [--energy N] (the energy those players have left; full by default)
//                                              [--battle-energy N] (the battle energy those players have left for strikes and ranking battles; 5 by default)
//                                              [--raid-room HP]... (a raid room found by the first of those players, its boss with HP guts left)
using System;
using System.Collections.Generic;
using System.Threading;

namespace GameServer
{
	public class ServerOptions
	{
		public int _port = 8910;
		public string _apiVersion = "1";
		public bool _forceUpdate;
		public int _minRev;
		public bool _maintenance;
		public int _maintenanceMinutes = 120;
		public List<string> _devUuids = new List<string>();
		public List<int> _closedNations = new List<int>();
		public List<string> _accounts = new List<string>();
		public int _gifts;
		public List<string> _giftSpecs = new List<string>();
		public List<string> _commentSpecs = new List<string>();
		public List<string> _dnaPieces = new List<string>();
		public string _webNoticeUrl;
		public List<int> _liveEvents = new List<int>();
		public int _kaizinTypeBuff;
		public int _conspiracyPoint;
		public int _gachaTicket;
		public int _gachaEventNo;
		public List<string> _kaizinCards = new List<string>();
		public List<string> _partsCards = new List<string>();
		public int _energy = -1;
		public List<int> _raidRoomHps = new List<int>();
		public int _ec = -1;
		public int _battleEnergy = -1;

		public static ServerOptions Parse(string[] args)
		{
			ServerOptions options = new ServerOptions();
			for (int i = 0; i < args.Length; i++) {
				switch (args[i]) {
				case "--port": options._port = int.Parse(Value(args, ref i)); break;
				case "--api-version": options._apiVersion = Value(args, ref i); break;
				case "--force-update": options._forceUpdate = true; break;
				case "--min-rev": options._minRev = int.Parse(Value(args, ref i)); break;
				case "--maintenance": options._maintenance = true; break;
				case "--maintenance-minutes": options._maintenanceMinutes = int.Parse(Value(args, ref i)); break;
				case "--dev-uuid": options._devUuids.Add(Value(args, ref i)); break;
				case "--closed-nation": options._closedNations.Add(int.Parse(Value(args, ref i))); break;
				case "--account": options._accounts.Add(Value(args, ref i)); break;
				case "--gifts": options._gifts = int.Parse(Value(args, ref i)); break;
				case "--gift": options._giftSpecs.Add(Value(args, ref i)); break;
				case "--comment": options._commentSpecs.Add(Value(args, ref i)); break;
				case "--dna": options._dnaPieces.Add(Value(args, ref i)); break;
				case "--web-notice": options._webNoticeUrl = Value(args, ref i); break;
				case "--live-event": options._liveEvents.Add(int.Parse(Value(args, ref i))); break;
				case "--kaizin-type-buff": options._kaizinTypeBuff = int.Parse(Value(args, ref i)); break;
				case "--conspiracy-point": options._conspiracyPoint = int.Parse(Value(args, ref i)); break;
				case "--gacha-ticket": options._gachaTicket = int.Parse(Value(args, ref i)); break;
				case "--gacha-event": options._gachaEventNo = int.Parse(Value(args, ref i)); break;
				case "--kaizin-cards": options._kaizinCards.Add(Value(args, ref i)); break;
				case "--parts-cards": options._partsCards.Add(Value(args, ref i)); break;
				case "--energy": options._energy = int.Parse(Value(args, ref i)); break;
				case "--raid-room": options._raidRoomHps.Add(int.Parse(Value(args, ref i))); break;
				case "--ec": options._ec = int.Parse(Value(args, ref i)); break;
				case "--battle-energy": options._battleEnergy = int.Parse(Value(args, ref i)); break;
				default: throw new ArgumentException("unknown switch " + args[i]);
				}
			}
			return options;
		}

		static string Value(string[] args, ref int i)
		{
			if (i + 1 >= args.Length) {
				throw new ArgumentException(args[i] + " needs a value");
			}
			return args[++i];
		}
	}

	public static class Program
	{
		public static int Main(string[] args)
		{
			ServerOptions options;
			Server server;
			try {
				options = ServerOptions.Parse(args);
				server = new Server(options);
			}
			catch (Exception e) when (e is ArgumentException || e is FormatException) {
				Console.Error.WriteLine(e.Message);
				return 2;
			}

			server.Start(options._port);
			Console.WriteLine("game server stand-in on " + server._url + " (Ctrl+C stops it)");

			ManualResetEvent stop = new ManualResetEvent(false);
			Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => stop.Set();
			stop.WaitOne();
			server.Stop();
			return 0;
		}
	}
}
