/*
 * Immutable event records for conquest events: a base class holds the event type, and subclasses
 * add their payloads. Every property is set once, in a constructor.
 */
using UnityEngine;

public class ConquestEventCvData {

    public ConquestEventType _conquestEventType { get; private set; }

    public ConquestEventCvData(ConquestEventType conquestEventType)
    {
        _conquestEventType = conquestEventType;
    }

}

public class DnaCodeGetCvData : ConquestEventCvData 
{
    public int _dnaCodeDbId { get; private set; }

    /// <summary>
    /// Fixes the type to DnaCodeGet, so callers only pass the id.
    /// </summary>
    public DnaCodeGetCvData(int dnaCodeDbId) : base(ConquestEventType.DnaCodeGet)
    {
        _dnaCodeDbId = dnaCodeDbId;
    }    
}

public class EncounterPlayerCvData : ConquestEventCvData
{
    public int _costumeDbId { get; private set; }
    public long _playerId { get; private set; }
	public string _name { get; private set; }
    public int _lv { get; private set; }
    public long _rank { get; private set; }
    public string _greetingMsg { get; private set; }
    public KaizinType _kaizinType { get; private set; }
    public string _countryCode { get; private set; }

    /// <summary>
    /// Unlike DnaCodeGetCvData, the event type is passed in, so one class can carry several
    /// encounter event types.
    /// </summary>
    public EncounterPlayerCvData(ConquestEventType conquestEventType, int costumeDbId, long playerId, string name, int lv,
        long rank, string greetingMsg, KaizinType kaizinType, string countryCode)
            : base(conquestEventType)
    {
        _costumeDbId = costumeDbId;
        _playerId = playerId;
        _name = name;
        _lv = lv;
        _rank = rank;
        _greetingMsg = greetingMsg;
        _kaizinType = kaizinType;
        _countryCode = countryCode;
    }

}
