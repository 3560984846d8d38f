// Stand-in for the Etcetera Android plugin's text prompt: the device's dialog becomes the console.
// showAlertPrompt prints it; the host hands the player's typed answer to
// EtceteraAndroidManager.Answer, which raises promptFinishedWithTextEvent with it. An empty answer
// is the Cancel button and raises nothing.
using System;
using UnityEngine;

public static class EtceteraAndroid
{
	public static bool promptShown { get; internal set; }

	public static void showAlertPrompt(string title, string message, string placeHolder, string text, string positiveButton, string negativeButton)
	{
		promptShown = true;
		Debug.Log(title + ": " + message + " (type it for " + positiveButton + ", or nothing for " + negativeButton + ")");
	}
}

public static class EtceteraAndroidManager
{
	public static event Action<string> promptFinishedWithTextEvent;

	public static void Answer(string text)
	{
		EtceteraAndroid.promptShown = false;
		if (text.Length > 0)
		{
			promptFinishedWithTextEvent?.Invoke(text);
		}
	}
}
