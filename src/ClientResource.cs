using System.Collections;
using System.Collections.Generic;
using System.Text;
using JsonFx.Json;
using UnityEngine;

/// <summary>
/// The client's requests to the game server: a JSON body POSTed to the server's address, the reply
/// handed to the callback. The connecting popup shows while a request runs. A request that fails
/// logs the error and shows the network error message; its callback is not called.
/// </summary>
public static class ClientResource
{
	// Request headers: the api version and dev group that the version check handed out.
	private const string API_VERSION_HEADER = "X-Api-Version";
	private const string DEV_GROUP_HEADER = "X-Dev-Group";

	private static string _serverApiVersion = null;
	private static int _devGroupId = 0;

	public static void SetServerApiVersion(string apiVersion) {
		_serverApiVersion = apiVersion;
	}

	public static void SetDevGroupId(int devGroupId) {
		_devGroupId = devGroupId;
	}

	/// <summary>
	/// The key that the store's billing calls carry. The login hands out no session key (the
	/// server knows the player by the id in the path), so it is empty.
	/// </summary>
	public static string GetAuthKey() {
		return string.Empty;
	}

	/// <summary>
	/// The request path, with the arguments put in: ("/players/{0}/items/useItem", 12) gives
	/// "/players/12/items/useItem".
	/// </summary>
	public static string GetUri(string uriFormat, params object[] args) {
		if(args == null || args.Length == 0) {
			return uriFormat;
		}
		return string.Format(uriFormat, args);
	}

	public static void Post(string uri, OnRecvCallback recvCb) {
		Post(uri, null, recvCb);
	}

	/// <summary>
	/// The server is chosen by the path (ClientConstDataMgr.GetServerUrl); a null param sends an
	/// empty JSON object.
	/// </summary>
	public static void Post(string uri, object param, OnRecvCallback recvCb) {
		string url = ClientConstDataMgr.Instance.GetServerUrl(uri) + uri;
		string body = (param != null) ? JsonWriter.Serialize(param) : "{}";

		NetworkSystem.instance.StartCoroutine(Request(url, Encoding.UTF8.GetBytes(body), recvCb));
	}

	static Dictionary<string, string> GetHeaders() {
		Dictionary<string, string> headers = new Dictionary<string, string>();
		headers["Content-Type"] = "application/json";
		if(_serverApiVersion != null) {
			headers[API_VERSION_HEADER] = _serverApiVersion;
		}
		headers[DEV_GROUP_HEADER] = _devGroupId.ToString();
		return headers;
	}

	static IEnumerator Request(string url, byte[] body, OnRecvCallback recvCb) {
		ClCvEventMgr.SendActivateConnectingPopUpUiEvent();

		WWW www = new WWW(url, body, GetHeaders());
		while(!www.isDone) {
			yield return null;
		}

		ClCvEventMgr.SendDeactivateConnectingPopUpUiEvent();

		if(!string.IsNullOrEmpty(www.error)) {
			Debug.LogError("request failed: " + url + " " + www.error + " " + www.text);
			string msg = CoreCapDbMgr.GetCap("network_error");
			ClCvEventMgr.SendActivateMsgPopUpUiEvent(new ClCvEventMgr.ActivateMsgPopUpUiEventArgs(msg));
			yield break;
		}

		if(recvCb != null) {
			recvCb(new Response(www.text));
		}
	}
}
