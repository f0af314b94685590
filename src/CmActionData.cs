using System.Collections.Generic;
using System.Text;

/// <summary>
/// One spin of the conquest machine, as ClientActionRecorder keeps it: the pattern group, the stops of each
/// line, the line and pattern that matched, the event, and the coins after the spin.
/// </summary>
public class CmActionData : ClientActionData
{
	private int _grpId;
	private Dictionary<SlotMatchLineType, List<SlotIdData>> _slotIdDataListDict;
	private SlotMatchLineType _slotMatchLine;
	private int _slotPatternId;
	private MissionEventType _eventType;
	private SmResultDataCv _smResultDataCv;

	public CmActionData(int grpId, Dictionary<SlotMatchLineType, List<SlotIdData>> slotIdDataListDict, SlotMatchLineType slotMatchLine, int slotPatternId, MissionEventType eventType, SmResultDataCv smResultDataCv)
		: base(Entity.ClientActionType.CmSpin)
	{
		_grpId = grpId;
		_slotIdDataListDict = slotIdDataListDict;
		_slotMatchLine = slotMatchLine;
		_slotPatternId = slotPatternId;
		_eventType = eventType;
		_smResultDataCv = smResultDataCv;
	}

	// [type, time, group, [[stops of a line]...], line, pattern, event, coins after the spin]
	public override string GetJsonArray()
	{
		StringBuilder builder = new StringBuilder();
		builder.Append("[");
		builder.Append(GetJsonArrayHead());
		builder.Append(",").Append(_grpId).Append(",[");
		bool isFirstLine = true;
		if(_slotIdDataListDict != null) {
			foreach(KeyValuePair<SlotMatchLineType, List<SlotIdData>> pair in _slotIdDataListDict) {
				builder.Append(isFirstLine ? "[" : ",[");
				isFirstLine = false;
				for(int i = 0; i < pair.Value.Count; i++) {
					builder.Append(i > 0 ? "," : "").Append(pair.Value[i]._slotId);
				}
				builder.Append("]");
			}
		}
		builder.Append("],").Append((int)_slotMatchLine);
		builder.Append(",").Append(_slotPatternId);
		builder.Append(",").Append((int)_eventType);
		builder.Append(",").Append(_smResultDataCv != null ? _smResultDataCv._coinAfterSpin.ToString() : "0");
		builder.Append("]");
		return builder.ToString();
	}
}
