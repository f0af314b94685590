// The game server stand-in (not the real server): the players' comments, /players/{0}/msgs/list and
// /players/{0}/msgs/sendComment. Each answers from the request and what it keeps; Server calls it under its lock and
// sends the result back as JSON. A player's first comment of the day (UTC) earns conspiracy points; a comment in reply
// to one of the sender's messages takes that message off the sender's list.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace GameServer
{
	public class CommunityEndpoints
	{
		// What the first comment of a day earns (the client's comment pop-up shows the same)
		public const int CommentConspiracyPoint = 20;
		// The longest comment (the client's ClientViewConstData.MaxCommentLetterCount)
		public const int MaxCommentLetterCount = 60;
		// The errors of /msgs/sendComment
		public const int ErrorNone = 0;
		public const int ErrorNoSuchPlayer = 1;
		public const int ErrorBadText = 2;

		readonly ServerState _state;
		long _lastMsgId;
		// The comments that each player received, by player id, the oldest first
		readonly Dictionary<long, List<Entity.CommentMsg>> _comments = new Dictionary<long, List<Entity.CommentMsg>>();
		// The day on which each player last earned points by a comment
		readonly Dictionary<long, DateTime> _lastPointDays = new Dictionary<long, DateTime>();

		public CommunityEndpoints(ServerState state)
		{
			_state = state;
		}

		/// <summary>
		/// The comments of the command line (--comment SENDER_PLAYER_ID:TEXT): each other player made there gets one.
		/// </summary>
		public void SetUp(IEnumerable<string> commentSpecs)
		{
			foreach (string spec in commentSpecs) {
				int colon = spec.IndexOf(':');
				long senderId;
				Player sender;
				if (colon < 0 || !long.TryParse(spec.Substring(0, colon), out senderId) || !_state._players.TryGetValue(senderId, out sender)) {
					throw new FormatException("--comment " + spec + ": SENDER_PLAYER_ID:TEXT, of a player made by --account");
				}
				foreach (Player player in _state._players.Values.ToList()) {
					if (player != sender) {
						AddComment(sender, player, spec.Substring(colon + 1));
					}
				}
			}
		}

		// The comments that the player received, the newest first
		public List<Entity.CommentMsg> GetComments(long playerId)
		{
			List<Entity.CommentMsg> comments;
			return _comments.TryGetValue(playerId, out comments) ? Enumerable.Reverse(comments).ToList() : new List<Entity.CommentMsg>();
		}

		public Entity.MsgListResult List(string path)
		{
			Entity.MsgListResult result = new Entity.MsgListResult();
			Player player = _state.FindPlayer(path);
			result.comments = GetComments(player._playerId);
			DateTime lastPointDay;
			result.commentPointToday = !_lastPointDays.TryGetValue(player._playerId, out lastPointDay) || lastPointDay < DateTime.UtcNow.Date;
			result.commentPointResetTime = ServerState.ToServerTime(DateTime.UtcNow.Date.AddDays(1));
			return result;
		}

		public Entity.SendCommentResult SendComment(string path, string body)
		{
			Player sender = _state.FindPlayer(path);
			Entity.SendCommentParam param = ServerState.Parse<Entity.SendCommentParam>(body);
			Entity.SendCommentResult result = new Entity.SendCommentResult();
			result.deletedMsgIds = new List<long>();

			Player recipient;
			if (!_state._players.TryGetValue(param.recipientId, out recipient) || recipient == sender) {
				result.error = ErrorNoSuchPlayer;
				return result;
			}
			if (string.IsNullOrWhiteSpace(param.text) || param.text.Length > MaxCommentLetterCount) {
				result.error = ErrorBadText;
				return result;
			}

			AddComment(sender, recipient, param.text);

			DateTime today = DateTime.UtcNow.Date;
			DateTime lastPointDay;
			if (!_lastPointDays.TryGetValue(sender._playerId, out lastPointDay) || lastPointDay < today) {
				int point = Math.Min(CommentConspiracyPoint, GachaEndpoints.MaxConspiracyPoint - sender._conspiracyPoint);
				if (point > 0) {
					sender._conspiracyPoint += point;
					result.acquiredConspiracyPnt = point;
				}
				_lastPointDays[sender._playerId] = today;
			}

			List<Entity.CommentMsg> senderComments;
			Entity.CommentMsg replied = null;
			if (param.repliedMsgId != -1 && _comments.TryGetValue(sender._playerId, out senderComments)
				&& (replied = senderComments.Find(c => c.id == param.repliedMsgId)) != null) {
				senderComments.Remove(replied);
				sender._home._commentMsgs.Remove(replied.time);
				result.deletedMsgIds.Add(param.repliedMsgId);
			}
			return result;
		}

		void AddComment(Player sender, Player recipient, string text)
		{
			Entity.CommentMsg comment = new Entity.CommentMsg();
			comment.id = ++_lastMsgId;
			comment.senderId = sender._playerId;
			comment.senderName = sender._name;
			comment.time = ServerState.ToServerTime(DateTime.UtcNow);
			comment.text = text;
			comment.senderKaizinType = 0;
			comment.senderCostumeId = sender._costumeId;
			comment.senderAgitId = sender._agitId;
			comment.senderLv = sender._lv;
			comment.senderCountryCode = sender._countryCode;

			List<Entity.CommentMsg> comments;
			if (!_comments.TryGetValue(recipient._playerId, out comments)) {
				comments = new List<Entity.CommentMsg>();
				_comments[recipient._playerId] = comments;
			}
			comments.Add(comment);
			// The home's message badge counts it
			recipient._home._commentMsgs.Add(comment.time);
		}
	}
}
