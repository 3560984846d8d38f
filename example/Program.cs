// Starts the game as the engine would: level 0, then frames in real time, about 30 a second, while
// the player's lines come in on standard input (see Player.Line); the screen is printed after each.
// It ends when the game quits or the input ends.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		BlockingCollection<string> lines = new BlockingCollection<string>();
		new Thread(() =>
		{
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				lines.Add(line);
			}
			lines.CompleteAdding();
		}) { IsBackground = true }.Start();
		Scenes.Register();
		Application.LoadLevel(0);
		Player.Run(2 * Player.frame);
		Console.WriteLine(Player.Screen());
		Stopwatch clock = Stopwatch.StartNew();
		while (!Engine.hasQuit && !lines.IsCompleted)
		{
			Thread.Sleep(TimeSpan.FromSeconds(Player.frame));
			Engine.Step((float)clock.Elapsed.TotalSeconds);
			clock.Restart();
			string next;
			if (lines.TryTake(out next))
			{
				Player.Line(next);
				Console.WriteLine(Player.Screen());
			}
		}
	}
}
