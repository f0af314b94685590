using JsonFx.Json;
using UnityEngine;

/// <summary>
/// The client logic's constants, read from Resources/Data/ClientLogicConstData.json on first use.
/// </summary>
public static class ClientLogicConst
{
	private static ClientLogicConstData _loadedData = null;

	public static ClientLogicConstData _data
	{
		get {
			if (_loadedData == null) {
				TextAsset dataFile = RbResources.Instance.Load(ResourcesPath.GetDataPath("ClientLogicConstData"), typeof(TextAsset)) as TextAsset;
				_loadedData = JsonReader.Deserialize<ClientLogicConstData>(dataFile.text);
			}
			return _loadedData;
		}
	}
}
