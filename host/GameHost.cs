using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The engine's part of the first scene: the Client, ClientView and RootUi objects, and one line of typed
/// input for each touch, key or look at the screen.
/// </summary>
public class GameHost
{
	public const float FrameSec = 1f / 30f;

	public GameObject _client;
	public GameObject _clientView;
	public GameObject _rootUi;

	TextWriter _out;

	public GameHost(TextWriter output)
	{
		_out = output;
	}

	// The first scene, as Unity loads it
	public void Boot()
	{
		_rootUi = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("UI/RootUi"));
		_rootUi.name = "RootUi";

		_clientView = new GameObject("ClientView");
		_clientView.AddComponent<ClientView>()._rootUi = _rootUi;

		GameObject networkSystem = new GameObject("NetworkSystem");
		// The object that the phone's activity sends its callbacks to (setUnityListerner)
		new GameObject("AndroidToUnity").AddComponent<AndroidToUnity>();
		_client = new GameObject("Client");
		Client client = _client.AddComponent<Client>();
		client._clientView = _clientView;
		client._networkSystemBehavior = networkSystem;
	}

	// Runs one command; false once the game or the input asked to quit
	public bool Execute(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return true;
		switch (words[0])
		{
		case "tap":
			Tap(words.Length > 1 ? words[1] : "");
			break;
		case "type":
			Type(words.Length > 1 ? words[1] : "", words.Length > 2 ? words[2] : "");
			break;
		case "key":
			if (words.Length > 1 && words[1] == "escape")
				Input.PressKey(KeyCode.Escape);
			else
				_out.WriteLine("unknown key");
			break;
		case "wait":
			float sec;
			Wait(words.Length > 1 && float.TryParse(words[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out sec) ? sec : 1f);
			break;
		case "show":
			_out.Write(Show());
			break;
		// The phone's callbacks (device PushCall JSON, device onGamepause, device onReStart UnLock), but the store's
		// answers, which come only from a purchase; and a web page's message
		case "device":
			if (!AndroidActivity.SendToGame(words.Length > 1 ? words[1] : "", words.Length > 2 ? words[2] : ""))
				_out.WriteLine("refused: the store's answers come only from a purchase");
			break;
		case "page":
			if (!WebViewObject.PostPageMessage(words.Length > 1 ? words[1] : ""))
				_out.WriteLine("no page shows");
			break;
		case "quit":
			return false;
		default:
			_out.WriteLine("commands: tap NAME | type NAME TEXT | key escape | wait SECONDS | show | device METHOD [ARG] | page MESSAGE | quit");
			break;
		}
		PlayerLoop.Tick(FrameSec);
		return !PlayerLoop.QuitRequested;
	}

	public void Wait(float sec)
	{
		PlayerLoop.Run(sec, FrameSec);
	}

	// The active object of that name, the last one opened where several match
	static GameObject FindActive(string name)
	{
		return PlayerLoop.AllObjects.LastOrDefault(go => go != null && go.name == name && go.activeInHierarchy);
	}

	void Tap(string name)
	{
		GameObject go = FindActive(name);
		if (go == null)
			_out.WriteLine("no active object named " + name);
		else
		{
			// A tap is a touch of the screen too, for the frame after it
			Input.PressMouseButton(0);
			go = UICamera.GetTouched(go);
			go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		}
	}

	void Type(string name, string text)
	{
		GameObject go = FindActive(name);
		UIInput input = go != null ? go.GetComponentInChildren<UIInput>() : null;
		if (input == null)
			_out.WriteLine("no active input named " + name);
		else
			input.text = text;
	}

	// The open screens and popups, each with the text of its active labels and the objects that take a tap
	public string Show()
	{
		StringWriter w = new StringWriter();
		foreach (GameObject go in PlayerLoop.AllObjects)
		{
			if (go == null || !go.activeInHierarchy || go.GetComponent<UiCtrl>() == null)
				continue;
			List<string> lines = new List<string>();
			Collect(go.transform, lines, true);
			if (lines.Count == 0)
				continue;
			w.WriteLine("[" + go.name + "]");
			foreach (string l in lines)
				w.WriteLine("  " + l);
		}
		return w.ToString();
	}

	static void Collect(Transform t, List<string> lines, bool isTop)
	{
		GameObject go = t.gameObject;
		if (!go.activeInHierarchy || (!isTop && go.GetComponent<UiCtrl>() != null))
			return;
		UILabel label = go.GetComponent<UILabel>();
		if (label != null && label.enabled && !string.IsNullOrEmpty(label.text))
			lines.Add("\"" + label.text + "\"");
		if (TakesTap(go))
			lines.Add("(tap " + go.name + ")");
		for (int i = 0; i < t.childCount; i++)
			Collect(t.GetChild(i), lines, false);
	}

	static bool TakesTap(GameObject go)
	{
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		foreach (Component c in go.GetComponents<Component>())
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || !mb.enabled)
				continue;
			for (System.Type type = c.GetType(); type != null && type != typeof(MonoBehaviour); type = type.BaseType)
				if (type.GetMethod("OnClick", flags | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null) != null)
					return true;
		}
		return false;
	}
}
