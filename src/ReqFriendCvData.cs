/*
 * Builds a friend-request message from raw server fields or a BefriendMsg, handing
 * MsgType.ReqFriend and the converted send time to MsgCvData and keeping the sender's profile.
 */
using Entity;

public class ReqFriendCvData : MsgCvData
{
	public ReqFriendCvData(long msgId,
							long sentDateTimeTick,
							long playerId,
							int lv,
							int kaizinTypeInt,
							int leaderCostumeDbId,
							string leaderName,
							string guildName,
							int curFriendCount,
							int agitId,
							string countryCode)
            : base(MsgType.ReqFriend, msgId, CommonFunc.ConvertServerTimeStampToDateTime(sentDateTimeTick), agitId, countryCode)
    {
        _playerId = playerId;
        _lv = lv;
        // The raw kaizin type int goes through KaizinTypeDbMgr.GetKaizinType instead of a direct
        // cast.
        _kaizinType = KaizinTypeDbMgr.GetKaizinType(kaizinTypeInt);
        _leaderCostumeDbId = leaderCostumeDbId;
        _leaderName = leaderName;
        _guildName = guildName;
        _curFriendCount = curFriendCount;
    }

    /// <summary>
    /// BefriendMsg has no guild name, so string.Empty is passed; time comes second here, unlike
    /// CommentCvData's order.
    /// </summary>
    public ReqFriendCvData(BefriendMsg befriendMsg)
        : this(befriendMsg.id,
			befriendMsg.time,
			befriendMsg.senderId,
			befriendMsg.senderLv,
			befriendMsg.senderType,
			befriendMsg.senderCostumeId,
			befriendMsg.senderName,
			string.Empty,
			befriendMsg.senderFriendCnt,
			befriendMsg.senderAgitId,
			befriendMsg.senderCountryCode)
    {
    }

    public long _playerId { get; private set; }
    public KaizinType _kaizinType { get; private set; }
    public int _leaderCostumeDbId { get; private set; }
    /// <summary>
    /// Level is an int here, while CommentCvData stores it as long.
    /// </summary>
    public int _lv { get; private set; }
    public string _leaderName { get; private set; }
    public string _guildName { get; private set; }
    public int _curFriendCount { get; private set; }
}
