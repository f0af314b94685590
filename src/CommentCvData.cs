/*
 * Builds a comment message from raw server fields or a CommentMsg, adding the sender's profile and
 * text to the shared message base.
 */
using Entity;

public class CommentCvData : MsgCvData
{
	/// <summary>
	/// Passes MsgType.Comment to the base and converts the server tick there, so the base holds the
	/// DateTime rather than the raw tick.
	/// </summary>
	public CommentCvData(long msgId,
						long playerId,
						string senderName,
						long sentDateTimeTick,
						string comment,
						int kaizinTypeDbId,
						int costumeDbId,
						int agitId,
						long lv,
						string countryCode)
            : base(MsgType.Comment, msgId, CommonFunc.ConvertServerTimeStampToDateTime(sentDateTimeTick), agitId, countryCode)
    {
        _playerId = playerId;
        _senderName = senderName;
        _comment = comment;
        _kaizinTypeDbId = kaizinTypeDbId;
        _costumeDbId = costumeDbId;
        _lv = lv;
    }

    /// <summary>
    /// Maps CommentMsg fields in order onto the first constructor: id becomes the message id and
    /// senderId the player id.
    /// </summary>
    public CommentCvData(CommentMsg commentMsg)
        : this(commentMsg.id,
        commentMsg.senderId,
        commentMsg.senderName,
        commentMsg.time,
        commentMsg.text,
        commentMsg.senderKaizinType,
        commentMsg.senderCostumeId,
        commentMsg.senderAgitId,
        commentMsg.senderLv,
        commentMsg.senderCountryCode)
    {
    }

    public long _playerId { get; private set; }
    public string _senderName { get; private set; }
    public string _comment { get; private set; }
    public int _kaizinTypeDbId { get; private set; }
    public int _costumeDbId { get; private set; }
    public long _lv { get; private set; }
}
