using System;
using System.Collections.Concurrent;
using System.Threading;
using UnityEngine;

/// <summary>
/// The start: boots the first scene and runs the frame loop at a steady rate, one typed command at a time.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		Debug.WriteToConsole = Environment.GetEnvironmentVariable("GAME_LOG") == "1";
		GameHost host = new GameHost(Console.Out);
		host.Boot();

		BlockingCollection<string> lines = new BlockingCollection<string>();
		Thread reader = new Thread(() => {
			string line;
			while ((line = Console.ReadLine()) != null)
				lines.Add(line);
			lines.CompleteAdding();
		});
		reader.IsBackground = true;
		reader.Start();

		while (!PlayerLoop.QuitRequested)
		{
			string line;
			if (lines.TryTake(out line, (int)(GameHost.FrameSec * 1000)))
			{
				if (!host.Execute(line))
					break;
			}
			else if (lines.IsCompleted)
				break;
			else
				PlayerLoop.Tick(GameHost.FrameSec);
		}
		foreach (string url in Application.OpenedUrls)
			Console.WriteLine("opened " + url);
		return 0;
	}
}
