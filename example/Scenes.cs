// The engine's part: the game's two levels, built as the engine's scene files would hold them,
// with placeholder art and sounds.
using System;
using System.Reflection;
using iGUI;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Engine.Step calls the builder for an index when a LoadLevel request is handled at the end of
	/// a frame, after the old level's objects are destroyed; registering an index again replaces
	/// its builder.
	/// </summary>
	public static void Register()
	{
		Engine.RegisterLevel(0, BuildMenu);
		Engine.RegisterLevel(1, BuildQuiz);
	}

	/// <summary>
	/// AddComponent calls Awake at once, before Wire and Place below have set any fields; Start
	/// runs on the next Engine.Step, once everything is set.
	/// </summary>
	static void BuildMenu()
	{
		new GameObject("PurchaseHandler").AddComponent<PurchaseHandler>();
		new GameObject("ItemDatabase").AddComponent<ItemDatabase>();
		GameObject music = new GameObject("MusicManager");
		music.AddComponent<AudioSource>();
		music.AddComponent<MusicManager>().musicFiles = new AudioClip[] { new AudioClip("menuMusic1", 40), new AudioClip("menuMusic2", 55), new AudioClip("menuMusic3", 35) };
		MainMenu menu = new GameObject("MainMenu").AddComponent<MainMenu>();
		// Wire must come before the Place calls, which dereference the fields it fills.
		Wire(menu);
		// Wire fills only element, clip and GameObject fields, so textures are set by hand.
		menu.easyButton = new Texture("easyButton");
		menu.hardButton = new Texture("hardButton");
		// A button counts as shown only while its container's x is within 0..1, so the options and
		// high-score buttons show only while their panels are on screen.
		Place(menu.startButton, 0.5f, 0.3f, menu.mainMenuContainer);
		Place(menu.highScoresButton, 0.5f, 0.45f, menu.mainMenuContainer);
		Place(menu.optionsButton, 0.5f, 0.6f, menu.mainMenuContainer);
		Place(menu.moreAppsButton, 0.5f, 0.75f, menu.mainMenuContainer);
		Place(menu.difficultyButton, 0.5f, 0.3f, menu.optionsContainer);
		Place(menu.adRemovalButton, 0.5f, 0.45f, menu.optionsContainer);
		Place(menu.restoreButton, 0.5f, 0.6f, menu.optionsContainer);
		Place(menu.backButton, 0.5f, 0.75f, menu.optionsContainer);
		Place(menu.homeButton, 0.5f, 0.75f, menu.highScoresContainer);
	}

	static void BuildQuiz()
	{
		GameObject quizObject = new GameObject("Quizzer");
		quizObject.AddComponent<AudioSource>();
		Quizzer quiz = quizObject.AddComponent<Quizzer>();
		Wire(quiz);
		// When SCORE_URL is unset, ?? keeps the URL the Quizzer already holds.
		quiz.scoreUrl = Environment.GetEnvironmentVariable("SCORE_URL") ?? quiz.scoreUrl;
		iGUIImage[] guesses = { quiz.guessItem1, quiz.guessItem2, quiz.guessItem3, quiz.guessItem4, quiz.guessItem5, quiz.guessItem6, quiz.guessItem7, quiz.guessItem8 };
		float[] columns = { 0.075f, 0.355f, 0.650f, 0.938f };
		// Two rows of four: i % 4 picks the column and i < 4 picks the row; for example, i = 5
		// gives (0.355, 0.97).
		for (int i = 0; i < guesses.Length; i++)
		{
			Place(guesses[i], columns[i % 4], i < 4 ? 0.75f : 0.97f, null);
		}
		Place(quiz.quizItem, 0.5f, 0.12f, null);
		Place(quiz.itemInfoButton, 0.9f, 0.12f, null);
		Place(quiz.lblScore, 0.1f, 0.05f, null);
		Place(quiz.lblGuessesLeft, 0.1f, 0.12f, null);
		// lblTimeLeft and lblGuessesLeft share the spot (0.1, 0.12).
		Place(quiz.lblTimeLeft, 0.1f, 0.12f, null);
		Place(quiz.lblGuessesInRow, 0.9f, 0.05f, null);
		Place(quiz.lblNotification, 0.5f, 0.3f, null);
		Place(quiz.lblItemName, 0.5f, 0.45f, null);
		Place(quiz.lblItemDescrip, 0.5f, 0.6f, null);
		// The final score and its two buttons show only while this container is placed within
		// 0..1.
		Place(quiz.gameOverContainer, 0.5f, 0.5f, null);
		Place(quiz.lblFinalScore, 0.5f, 0.3f, quiz.gameOverContainer);
		Place(quiz.submitScoreButton, 0.3f, 0.6f, quiz.gameOverContainer);
		Place(quiz.menuButton, 0.7f, 0.6f, quiz.gameOverContainer);
		foreach (iGUIContainer slots in new[] { quiz.twoItemsContainer, quiz.threeItemsContainer, quiz.fourItemsContainer })
		{
			Place(slots, 0.5f, 0.42f, null);
		}
		quiz.lblScore.label.text = "Score: 0";
		quiz.lblGuessesLeft.label.text = "Guesses Left:  3";
		quiz.lblTimeLeft.label.text = "30";
		// isShown needs enabled, so these labels stay hidden until enabled again.
		quiz.lblNotification.enabled = false;
		quiz.lblItemName.enabled = false;
		quiz.lblItemDescrip.enabled = false;
	}

	/// <summary>
	/// Sets each UI field of the script to an element named after the field, each sound to a
	/// placeholder clip of the field's name, and each object to an inactive one of that name.
	/// </summary>
	static void Wire(MonoBehaviour script)
	{
		// Only public instance fields are wired. Each element gets its own new GameObject named
		// after the field, so GameObject.Find and "click NAME" reach it by the field's name.
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (typeof(iGUIElement).IsAssignableFrom(field.FieldType))
			{
				field.SetValue(script, new GameObject(field.Name).AddComponent(field.FieldType));
			}
			else if (field.FieldType == typeof(AudioClip))
			{
				// Every placeholder clip is one second long.
				field.SetValue(script, new AudioClip(field.Name, 1));
			}
			else if (field.FieldType == typeof(GameObject))
			{
				GameObject gameObject = new GameObject(field.Name);
				// Inactive, so GameObject.Find and FindObjectsOfType skip it and StartCoroutine
				// refuses to run on it.
				gameObject.SetActive(false);
				field.SetValue(script, gameObject);
			}
		}
	}

	static void Place(iGUIElement element, float x, float y, iGUIContainer container)
	{
		// x and y are screen fractions; every element gets the same 0.15 by 0.1 size, and a null
		// container makes it top-level.
		element.positionAndSize = new Rect(x, y, 0.15f, 0.1f);
		element.container = container;
	}
}
