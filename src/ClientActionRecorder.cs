using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Records what the player did in a mission (each spin), to send with the mission's end: a JSON array of the
/// actions' arrays, each stamped with the seconds since the recording was prepared.
/// </summary>
public static class ClientActionRecorder
{
	private static List<ClientActionData> _clientActionDataList = new List<ClientActionData>();
	private static float _startTime = 0f;

	public static void PrepareRecord()
	{
		_clientActionDataList.Clear();
		_startTime = Time.time;
	}

	public static void RecordClientAction(ClientActionData clientActionData)
	{
		clientActionData.UpdateElapsedTime(Time.time - _startTime);
		_clientActionDataList.Add(clientActionData);
	}

	public static string GetClientActionData()
	{
		StringBuilder builder = new StringBuilder();
		builder.Append("[");
		for(int i = 0; i < _clientActionDataList.Count; i++) {
			if(i > 0) {
				builder.Append(",");
			}
			builder.Append(_clientActionDataList[i].GetJsonArray());
		}
		builder.Append("]");
		return builder.ToString();
	}

	public static void Clear()
	{
		_clientActionDataList.Clear();
	}
}
