using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// One run of the program as host/ starts it, against the game server stand-in started here on a free
/// loopback port: the Resources are copied to a temporary folder with the server addresses pointed at it,
/// and PlayerPrefs kept in a temporary folder of their own.
/// </summary>
public class GameSession : IDisposable
{
	public readonly GameServer.Server _server;
	public readonly GameHost _host;
	public readonly List<string> _errors = new List<string>();
	readonly StringWriter _out = new StringWriter();
	readonly string _dir;

	public GameSession(Action<GameServer.ServerOptions> setup = null, string prefsDir = null)
	{
		_dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Environment.SetEnvironmentVariable("UNITY_PREFS_DIR", prefsDir ?? Path.Combine(_dir, "prefs"));
		PlayerLoop.Reset();
		ResetGameStatics();
		Debug.WriteToConsole = false;
		Application.logMessageReceived += (condition, stackTrace, type) => {
			if (type == LogType.Exception)
				_errors.Add(condition + "\n" + stackTrace);
		};

		GameServer.ServerOptions options = new GameServer.ServerOptions();
		if (setup != null)
			setup(options);
		_server = new GameServer.Server(options);
		_server.Start(0);

		string resources = Path.Combine(_dir, "Resources");
		CopyDir(Path.Combine(AppContext.BaseDirectory, "Resources"), resources);
		string constData = Path.Combine(resources, "NonBundle", "ClientConstData.json");
		File.WriteAllText(constData, File.ReadAllText(constData).Replace("http://127.0.0.1:8910", _server._url));
		Resources.Root = resources;

		_host = new GameHost(_out);
		_host.Boot();
	}

	public string PrefsDir { get { return Environment.GetEnvironmentVariable("UNITY_PREFS_DIR"); } }

	// Runs the typed lines; returns what they printed
	public string Run(params string[] lines)
	{
		_out.GetStringBuilder().Clear();
		foreach (string line in lines)
			_host.Execute(line);
		return _out.ToString();
	}

	public string Show()
	{
		return _host.Show();
	}

	public void Dispose()
	{
		_server.Stop();
		PlayerLoop.Reset();
		try { Directory.Delete(_dir, true); } catch (IOException) { }
	}

	// The game's singletons and event handlers live in statics, as in one Unity run: a new run starts them anew
	static void ResetGameStatics()
	{
		const BindingFlags flags = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
		foreach (Type type in typeof(Client).Assembly.GetTypes())
		{
			if (type.IsGenericTypeDefinition)
				continue;
			foreach (FieldInfo field in type.GetFields(flags))
			{
				if (field.IsLiteral || field.IsInitOnly)
					continue;
				if (typeof(Delegate).IsAssignableFrom(field.FieldType) || typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType)
					|| field.FieldType == type)
					field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
			}
		}
	}

	static void CopyDir(string from, string to)
	{
		Directory.CreateDirectory(to);
		foreach (string file in Directory.GetFiles(from))
			File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
		foreach (string dir in Directory.GetDirectories(from))
			CopyDir(dir, Path.Combine(to, Path.GetFileName(dir)));
	}
}
