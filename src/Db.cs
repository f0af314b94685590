using System;
using System.Collections.Generic;
using JsonFx.Json;
using UnityEngine;

/// <summary>
/// The data tables (DbId): each is read from its JSON file on first use, or ahead by PreLoad, and
/// kept. A table that is not shipped reads as null.
/// </summary>
public class Db
{
	private static Db _instance;

	private Dictionary<DbId, string> _textDic = new Dictionary<DbId, string>();
	private Dictionary<DbId, object> _tableDic = new Dictionary<DbId, object>();

	public static Db Instance
	{
		get {
			if(_instance == null) {
				_instance = new Db();
			}
			return _instance;
		}
	}

	public void PreLoad(DbId dbId)
	{
		LoadText(dbId);
	}

	// The mission events of a mission are all in one table.
	public void PreLoadMissionEvent(int missionId)
	{
		LoadText(DbId.MissionEventDb);
	}

	/// <summary>
	/// The table as T (a list of rows or a dictionary), or null if it is not shipped.
	/// </summary>
	public T GetTable<T>(DbId dbId) where T : class
	{
		object table;
		if(!_tableDic.TryGetValue(dbId, out table)) {
			string text = LoadText(dbId);
			table = (text != null) ? JsonReader.Deserialize<T>(text) : null;
			_tableDic[dbId] = table;
		}
		return table as T;
	}

	/// <summary>
	/// Checks that every shipped table reads as JSON; each that does not is logged as an error.
	/// </summary>
	public void Verify()
	{
		foreach(DbId dbId in Enum.GetValues(typeof(DbId))) {
			string text = LoadText(dbId);
			if(text == null) {
				continue;
			}
			try {
				JsonReader.Deserialize<object>(text);
			}
			catch(Exception e) {
				Debug.LogError("Db " + dbId + ": " + e.Message);
			}
		}
	}

	string LoadText(DbId dbId)
	{
		string text;
		if(!_textDic.TryGetValue(dbId, out text)) {
			TextAsset textAsset = RbResources.Instance.Load(ResourcesPath.GetDataPath(dbId.ToString()), typeof(TextAsset)) as TextAsset;
			text = (textAsset != null) ? textAsset.text : null;
			_textDic[dbId] = text;
		}
		return text;
	}
}
