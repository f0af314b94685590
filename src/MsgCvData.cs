/*
 * Abstract base for message records such as comments and friend requests; type, id, send time,
 * agit id and country code are set only by the constructor.
 */
using System;

public abstract class MsgCvData
{
    public MsgCvData(MsgType msgType, long msgId, DateTime sentDateTime, int agitId, string countryCode)
    {
        _msgType = msgType;
        _msgId = msgId;
        _sentDateTime = sentDateTime;
        _agitId = agitId;
        _countryCode = countryCode;
    }

    public MsgType _msgType { get; private set; }
    public long _msgId { get; private set; }
    public DateTime _sentDateTime { get; private set; }
    public int _agitId { get; private set; }
    public string _countryCode { get; private set; }
}
