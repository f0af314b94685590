/*
 * Holds client constants read from a JSON text asset and resolves which server each request goes
 * to. The singleton is created lazily; its constructor deserializes ClientConstData and reads a
 * revision text asset, and _clientVer combines the two into a Version once and caches it.
 * GetServerUrl sends only the version-check URI to a per-environment, per-nation address. Every
 * other URI goes to _gameServerUrl, which stays null until something assigns it, as the
 * version-check reply does.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ClientConstData
{
	public String ClientVer;
	
	public String DevServerUrl;
	
	public String KorQaServerUrl;
	public String JpnQaServerUrl;
	public String GlobalQaServerUrl;
	public String TChinaQaServerUrl;

	public String KorServerUrl;
	public String JpnServerUrl;
	
	public String GlobalServerUrl;
	public String TChinaServerUrl;

	public string ProxyKorServerUrl;
	public string ProxyJpnServerUrl;
	
	public string ProxyGlobalServerUrl;
	public string ProxyTChinaServerUrl;

	public List<int> ServerList; // database에서 등록된 서버.
}

public class ClientConstDataMgr
{
	private Version _version;
	private ClientConstData _data;
	private string _revision;

	private static ClientConstDataMgr _instance;

	private ClientConstDataMgr()
	{
		TextAsset textAsset = (TextAsset)RbResources.Instance.Load("NonBundle/ClientConstData", typeof(TextAsset), true);
		_data = JsonFx.Json.JsonReader.Deserialize<ClientConstData>(textAsset.text);

		TextAsset revisionAsset = (TextAsset)RbResources.Instance.Load("NonBundle/Revision", typeof(TextAsset), true);
		_revision = revisionAsset.ToString();
	}

	public Version _clientVer
	{
		get {
			if(_version == null) {
				// ClientVer is used as a format string with the revision as argument {0}; for
				// example "1.2.{0}" with revision "345" gives "1.2.345". The Version constructor
				// throws if the result is not a valid version string.
				string ver = Instance._data.ClientVer;
				string rev = Instance._revision;
				var newVer = string.Format(ver, rev);
				_version = new Version(newVer);	
			}
			return _version;
		}
	}

	public string GetServerUrl(string uri) {
		string serverUrl = string.Empty;

		// Only this exact URI is matched; a server type without a case leaves the result empty.
		if(uri == "/version/check2") {
			switch(GameOption.Instance._serverType) {
			case ServerType.Dev:
				serverUrl = Instance._data.DevServerUrl;
				break;
			case ServerType.Qa:
				serverUrl = GetQaServerUrl(); // 국가별 큐에이 서버 반환.
				break;
			case ServerType.Live:
				serverUrl = GetLiveServerUrl(); // 국가별 라이브 서버 반환.
				break;
			}
		}
		else {
			// Every other URI uses the game server URL set from the version-check reply.
			serverUrl = _gameServerUrl;
		}

		return serverUrl;
	}

	public MarketType _marketType {
		get {
			return GameOption.Instance._marketType;
		}
	}

	public List<int> _serverList {
		get {
			return Instance._data.ServerList;
		}
	}

	public string _gameServerUrl { get; set; }

	public string _apiVersion { get; set; }

	public void ChangeNationType() {
		// Persists the current nation type; it changes no URL itself, since the URL getters read
		// _curNationType directly.
		SaveMgr.SaveNationType(_curNationType); // 선택된 나라 타입 저장.
	}
	
	public int _curNationType { get; set; } // 현재 로그인 중인 유저의 국가 번호.

	/// <summary>
	/// Created on first access, so the JSON and revision assets are only loaded then.
	/// </summary>
	public static ClientConstDataMgr Instance {
		get {
			if(_instance == null) {
				_instance = new ClientConstDataMgr();
			}
			return _instance;
		}
	}

	private string GetQaServerUrl() {
		string serverUrl = null;

		// 국가 타입별 URL 가져옴.
		switch(_curNationType) { // 국가마다 URL리스트를 가져옴.
		// Korea, Japan, GlobalAndroid and TaiWan have their own QA address; any other nation value
		// falls back to the global QA address.
		case (int)NationType_Def.Korea:
			serverUrl = Instance._data.KorQaServerUrl;
			break;
		case (int)NationType_Def.Japan:
			serverUrl = Instance._data.JpnQaServerUrl;
			break;
		case (int)NationType_Def.GlobalAndroid:
			serverUrl = Instance._data.GlobalQaServerUrl;
			break;
		case (int)NationType_Def.TaiWan:
			serverUrl = Instance._data.TChinaQaServerUrl;
			break;
		default:
			serverUrl = Instance._data.GlobalQaServerUrl;
			break;
		}

		return serverUrl;
	}

	private string GetLiveServerUrl() {
		string serverUrl = null;

		// Live requests use the direct per-nation addresses, not the proxy ones.
		serverUrl = GetNormalLiveServerUrl();

		return serverUrl;
	}

	private string GetChinaLiveServerUrl() {
		string serverUrl = null;

		switch((NationType_Def)_curNationType) {
		case NationType_Def.Korea:
			serverUrl = Instance._data.ProxyKorServerUrl;
			break;
		case NationType_Def.Japan:
			serverUrl = Instance._data.ProxyJpnServerUrl;
			break;
		case NationType_Def.GlobalAndroid:
			serverUrl = Instance._data.ProxyGlobalServerUrl;
			break;
		case NationType_Def.TaiWan:
			serverUrl = Instance._data.ProxyTChinaServerUrl;
			break;
		default:
			serverUrl = Instance._data.ProxyGlobalServerUrl;
			break;
		}

		return serverUrl;
	}

	private string GetNormalLiveServerUrl() {
		string serverUrl = null;

		switch(_curNationType) { // 국가마다 URL리스트를 가져옴.
		// Same fallback as the QA lookup: unknown nations get the global live address.
		case (int)NationType_Def.Korea:
			serverUrl = Instance._data.KorServerUrl;
			break;
		case (int)NationType_Def.Japan:
			serverUrl = Instance._data.JpnServerUrl;
			break;
		case (int)NationType_Def.GlobalAndroid:
			serverUrl = Instance._data.GlobalServerUrl;
			break;
		case (int)NationType_Def.TaiWan:
			serverUrl = Instance._data.TChinaServerUrl;
			break;
		default:
			serverUrl = Instance._data.GlobalServerUrl;
			break;
		}

		return serverUrl;
	}
}
