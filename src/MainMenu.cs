/*
 * Drives the main menu scene: Start parks three iGUI containers at center, left and right, binds
 * each button click to a handler and syncs the difficulty image with the static flag. Navigation
 * pairs two moveTo slides so one panel leaves as another arrives, and Home and Back undo High
 * Scores and Options. Other buttons load the quiz scene, hand off to PurchaseHandler or Unibiller,
 * open a store page or toggle difficulty; Escape quits the app.
 */
using UnityEngine;
using iGUI;
using iTweeniGUI;

public class MainMenu : MonoBehaviour
{
	
	/// <summary>
	/// Static so the choice survives LoadLevel and other scenes can read it; Start re-reads it to
	/// pick the button image.
	/// </summary>
	public static bool isEasyMode = true;

	public iGUIImage startButton;
	public iGUIImage adRemovalButton;
	public iGUIImage highScoresButton;
	public iGUIImage optionsButton;
	public iGUIImage difficultyButton;
	public iGUIImage restoreButton;
	public iGUIImage moreAppsButton;
	public iGUIImage backButton;
	public iGUIImage homeButton;
	
	public iGUIContainer mainMenuContainer;
	public iGUIContainer optionsContainer;
	public iGUIContainer highScoresContainer;
	
	public Texture easyButton;
	public Texture hardButton;
	
	/// <summary>
	/// The left and right rects sit four screen widths off screen; they and the center rect are the
	/// shared endpoints that every slide starts from or ends at.
	/// </summary>
	Rect containerLeft = new Rect(Screen.width * -4, 0.5f, 1f, 1f);
	Rect containerCenter = new Rect(0.5f, 0.5f, 1f, 1f);
	Rect containerRight = new Rect(Screen.width * 4, 0.5f, 1f, 1f);

	void Start ()
	{		
		mainMenuContainer.setPositionAndSize(containerCenter);
		optionsContainer.setPositionAndSize(containerLeft);
		highScoresContainer.setPositionAndSize(containerRight);
		
		// Configure AdColony
		AdColony.Configure( "version:1.0,store:google", "YOUR_ADCOLONY_APP_ID", "YOUR_ADCOLONY_ZONE_ID" );
		
		startButton.clickCallback = StartQuiz;
		adRemovalButton.clickCallback = RemoveAds;
		highScoresButton.clickCallback = HighScores;
		optionsButton.clickCallback = Options;
		difficultyButton.clickCallback = Difficulty;
		restoreButton.clickCallback = Restore;
		moreAppsButton.clickCallback = MoreApps;
		backButton.clickCallback = Back;
		homeButton.clickCallback = Home;
		
		if (isEasyMode == true)
		{
			difficultyButton.image = easyButton;
		}
		else if (isEasyMode == false)
		{
			difficultyButton.image = hardButton;
		}
		
	}
	
	void Update ()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

	void StartQuiz (iGUIElement call)
	{
		Application.LoadLevel (1);
	}
	
	void RemoveAds (iGUIElement call)
	{
		// Ad removal goes through the purchase singleton, which must have run its Start first; the
		// tier value is not read there.
		PurchaseHandler.purchaseHandler.PurchaseCoins (0);
	}
	
	void HighScores (iGUIElement caller)
	{
		mainMenuContainer.moveTo (containerCenter, containerLeft, 0, 1, iTweeniGUI.EaseType.easeInOutQuart);
		highScoresContainer.moveTo (containerRight, containerCenter, 0, 1, iTweeniGUI.EaseType.easeInOutQuart);
	}
	
	void Options (iGUIElement caller)
	{
		mainMenuContainer.moveTo (containerCenter, containerRight, 0, 1, iTweeniGUI.EaseType.easeInOutQuart);
		optionsContainer.moveTo (containerLeft, containerCenter, 0, 1, iTweeniGUI.EaseType.easeInOutQuad);
	}
	
	void Difficulty (iGUIElement call)
	{
		// Flips the flag and the image together so the button keeps showing the current mode.
		if (isEasyMode == true)
		{
			isEasyMode = false;
			difficultyButton.image = hardButton;
		}
		else if (isEasyMode == false)
		{
			isEasyMode = true;
			difficultyButton.image = easyButton;
		}

	}
	
	void Restore (iGUIElement call)
	{
		Unibiller.restoreTransactions();
	}
	
	void MoreApps (iGUIElement call)
	{
		Application.OpenURL ("market://search?q=pub:Garteria");
	}
	
	void Home (iGUIElement caller)
	{
		mainMenuContainer.moveTo (containerLeft, containerCenter, 0, 1);
		highScoresContainer.moveTo (containerCenter, containerRight, 0, 1);
	}
	
	void Back (iGUIElement caller)
	{
		optionsContainer.moveTo (containerCenter, containerLeft, 0, 1);
		mainMenuContainer.moveTo (containerRight, containerCenter, 0, 1);
	}
}
