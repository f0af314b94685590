/*
 * Holds one ranking row: player profile, ranking values, ranking points and country code, built
 * from explicit values or from a CommentMsg's sender fields.
 */
using Entity;

public class RankingCvData
{
	public RankingCvData(long playerId,
						long ranking,
						long vRanking,
						string playerName,
						int kaizinTypeDbId,
						int costumeDbId,
						int agitDbId,
						long lv,
						int rankingPoint,
						string countryCode)
	{
        _playerId = playerId;
        _ranking = ranking;
        _vRanking = vRanking;
        _playerName = playerName;
        // Kaizin type stays a raw int here, unlike ReqFriendCvData's converted KaizinType.
        _kaizinTypeDbId = kaizinTypeDbId;
        _costumeDbId = costumeDbId;
        _agitDbId = agitDbId;
        _lv = lv;
        _rankingPoint = rankingPoint;
        _countryCode = countryCode;
	}

	/// <summary>
	/// Only profile fields are copied from the comment; _ranking, _vRanking and _rankingPoint stay
	/// 0.
	/// </summary>
	public RankingCvData(CommentMsg commentMsg)
	{
	    _playerId = commentMsg.id;
        _playerName= commentMsg.senderName;
        _kaizinTypeDbId = commentMsg.senderKaizinType;
        _costumeDbId = commentMsg.senderCostumeId;
        _agitDbId = commentMsg.senderAgitId;
        _lv = commentMsg.senderLv;
        _countryCode = commentMsg.senderCountryCode;
	}

    public long _playerId { get; private set; }
    public long _ranking { get; private set; }
    public long _vRanking { get; private set; }
    public string _playerName { get; private set; }
    public int _kaizinTypeDbId { get; private set; }
    public int _costumeDbId { get; private set; }
    public int _agitDbId { get; private set; }
    public long _lv { get; private set; }
    public int _rankingPoint { get; private set; }
	public string _countryCode { get; private set; }
}
