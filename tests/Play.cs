using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using iGUI;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game on the menu as the example does, with player prefs and a log of its own.
/// </summary>
public abstract class Play : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter log = new StringWriter();

	protected Play()
	{
		PlayerPrefs.filePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
		Console.SetOut(log);
		Engine.hasQuit = false;
		MainMenu.isEasyMode = true;
		Scenes.Register();
		Application.LoadLevel(0);
		Player.Run(0.1f);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(PlayerPrefs.filePath);
		Unibiller.CompletePurchasesInTest(false);
		Environment.SetEnvironmentVariable("SCORE_URL", null);
	}

	protected string Log
	{
		get { return log.ToString(); }
	}

	protected static T Find<T>(string name) where T : iGUIElement
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static void StartQuiz(bool easy)
	{
		MainMenu.isEasyMode = easy;
		Player.Line("click startButton");
	}

	protected static List<string> Parts()
	{
		return ItemDatabase.questionItem[Find<iGUIImage>("quizItem").image.name].ToList();
	}

	protected static iGUIImage[] Guesses()
	{
		return Enumerable.Range(1, 8).Select(i => Find<iGUIImage>("guessItem" + i)).ToArray();
	}

	/// <summary>
	/// Picks the item's parts, or for a wrong answer a guess that is no part and then the first others.
	/// </summary>
	protected static void Answer(bool right)
	{
		List<string> parts = Parts();
		int count = parts.Count;
		List<iGUIImage> picks = new List<iGUIImage>();
		if (!right)
		{
			picks.Add(Guesses().First(g => !parts.Contains(g.image.name)));
		}
		foreach (iGUIImage guess in Guesses())
		{
			if (picks.Count < count && (right ? parts.Remove(guess.image.name) : !picks.Contains(guess)))
			{
				picks.Add(guess);
			}
		}
		foreach (iGUIImage pick in picks)
		{
			Player.Line("click " + pick.name);
		}
	}

	protected static void GameOverByGuesses()
	{
		for (int i = 0; i < 3; i++)
		{
			Answer(false);
			Player.Run(0.6f);
		}
	}
}
