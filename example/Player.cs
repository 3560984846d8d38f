// The engine's input and screen for the example: turns the player's lines into presses, clicks
// and prompt answers, runs the frames they need, and draws the screen as text.
using System;
using System.Linq;
using System.Text;
using iGUI;
using UnityEngine;

public static class Player
{
	public const float frame = 1f / 30;

	/// <summary>
	/// One line: the open prompt's answer, or "click NAME" (a press, then the release on the element
	/// in the next frame), "tap" (a press on an empty spot) or "back" (the back key, Escape).
	/// </summary>
	public static void Line(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		if (EtceteraAndroid.promptShown)
		{
			EtceteraAndroidManager.Answer(line.Trim());
		}
		else if (words[0] == "click" && words.Length == 2)
		{
			Input.PressMouseButton();
			Engine.Step(frame);
			GameObject target = GameObject.Find(words[1]);
			iGUIElement element = target == null ? null : target.GetComponent<iGUIElement>();
			if (element == null)
			{
				Console.WriteLine("There is no " + words[1] + " here.");
			}
			else
			{
				element.Click();
			}
		}
		else if (words[0] == "tap")
		{
			Input.PressMouseButton();
		}
		else if (words[0] == "back")
		{
			Input.PressKey(KeyCode.Escape);
		}
		else
		{
			Console.WriteLine("Type click NAME, tap, back, or the open prompt's answer.");
		}
		Run(2 * frame);
	}

	public static void Run(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / frame) && !Engine.hasQuit; i++)
		{
			Engine.Step(frame);
		}
	}

	/// <summary>
	/// Each shown element with its image's name or its label's text and its position, then the
	/// active fires.
	/// </summary>
	public static string Screen()
	{
		StringBuilder screen = new StringBuilder("== level " + Application.loadedLevel + Environment.NewLine);
		foreach (iGUIElement element in UnityEngine.Object.FindObjectsOfType<iGUIElement>().Where(e => e.isShown && !(e is iGUIContainer)))
		{
			iGUIImage image = element as iGUIImage;
			iGUILabel label = element as iGUILabel;
			string face = image != null ? "[" + (image.image == null ? "" : image.image.name) + "]" : "\"" + label.label.text + "\"";
			screen.AppendLine(string.Format("{0} {1} at ({2:0.###}, {3:0.###})", element.name, face, element.positionAndSize.x, element.positionAndSize.y));
		}
		string[] fires = UnityEngine.Object.FindObjectsOfType<GameObject>().Select(o => o.name).Where(n => n.Contains("Fire")).ToArray();
		if (fires.Length > 0)
		{
			screen.AppendLine("fires: " + string.Join(", ", fires));
		}
		return screen.ToString();
	}
}
