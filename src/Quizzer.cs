/*
 * Runs one quiz round in which a pictured item is shown and the player must pick its ingredients
 * from eight image buttons. ShowQuizItem picks a random item, mixes its ingredients with random
 * filler materials and puts the eight textures on the buttons. Each GuessN click moves its button
 * into the next free slot and adds that button's name to guessList. Update calls CheckGuess once
 * the number of picked buttons equals the ingredient count; a right answer schedules
 * GetNextQuizItem and a wrong one schedules ResetGuesses, both after half a second. A countdown
 * runs only outside easy mode, and every game over goes through GameOver, after which the score
 * can be posted or the player returns to scene 0.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using iGUI;

public class Quizzer : MonoBehaviour {

	/// <summary>
	/// Picture of the item whose ingredients are being asked for; its texture is loaded by key in
	/// ShowQuizItem.
	/// </summary>
	public iGUIImage quizItem;
	/// <summary>
	/// The eight guessItem buttons show sortedAnswers elements 0 to 7 in order; GuessN always reads
	/// element N-1, so this mapping must stay in step with ShowQuizItem.
	/// </summary>
	public iGUIImage guessItem1;
	public iGUIImage guessItem2;
	public iGUIImage guessItem3;
	public iGUIImage guessItem4;
	public iGUIImage guessItem5;
	public iGUIImage guessItem6;
	public iGUIImage guessItem7;
	public iGUIImage guessItem8;
	public iGUIImage submitScoreButton;
	public iGUIImage menuButton;
	public iGUIImage itemInfoButton;
	/// <summary>
	/// Shown by GameOver; several checks in Update and ResetGuesses read its enabled flag as the
	/// "game has ended" state.
	/// </summary>
	public iGUIContainer gameOverContainer;
	/// <summary>
	/// Only one of the three slot containers is enabled at a time, chosen by ingrediantCount in
	/// ShowQuizItem.
	/// </summary>
	public iGUIContainer twoItemsContainer;
	public iGUIContainer threeItemsContainer;
	public iGUIContainer fourItemsContainer;
	public iGUILabel lblGuessesLeft;
	public iGUILabel lblGuessesInRow;
	public iGUILabel lblScore;
	public iGUILabel lblTimeLeft;
	public iGUILabel lblNotification;
	public iGUILabel lblItemName;
	public iGUILabel lblItemDescrip;
	public iGUILabel lblFinalScore;
	/// <summary>
	/// Target of the score form posted by ScoreSubmitter.
	/// </summary>
	public string scoreUrl = "http://scores.example/Dota2/addScore.php";

	/// <summary>
	/// Slot rectangles for a two-ingredient item; all these rects hold values between 0 and 1 and
	/// share a y of 0.42 and a size of 0.17 by 0.25.
	/// </summary>
	private Rect leftImage2 = new Rect(0.34f, 0.42f, 0.17f, 0.25f);
	private Rect rightImage2 = new Rect(0.68f, 0.42f, 0.17f, 0.25f);

	private Rect leftImage3 = new Rect(0.15f, 0.42f, 0.17f, 0.25f);
	private Rect centerImage3 = new Rect(0.50f, 0.42f, 0.17f, 0.25f);
	private Rect rightImage3 = new Rect(0.85f, 0.42f, 0.17f, 0.25f);
	
	/// <summary>
	/// Four-slot layout; a GuessN handler uses the slot whose position in this row equals
	/// highlightedCount before the click (0 is leftImage4, 3 is rightImage4).
	/// </summary>
	private Rect leftImage4 = new Rect(0.065f, 0.42f, 0.17f, 0.25f);
	private Rect leftMidImage4 = new Rect(0.355f, 0.42f, 0.17f, 0.25f);
	private Rect rightMidImage4 = new Rect(0.650f, 0.42f, 0.17f, 0.25f);
	private Rect rightImage4 = new Rect(0.938f, 0.42f, 0.17f, 0.25f);

	/// <summary>
	/// Home positions of the eight guess buttons, in two rows of four (y 0.75 and 0.97); buttons
	/// are moved back here when deselected or reset.
	/// </summary>
	private Rect orgButton1 = new Rect(0.075f, 0.75f, 0.15f, 0.25f);
	private Rect orgButton2 = new Rect(0.355f, 0.75f, 0.15f, 0.25f);
	private Rect orgButton3 = new Rect(0.650f, 0.75f, 0.15f, 0.25f);
	private Rect orgButton4 = new Rect(0.938f, 0.75f, 0.15f, 0.25f);

	private Rect orgButton5 = new Rect(0.075f, 0.97f, 0.15f, 0.25f);
	private Rect orgButton6 = new Rect(0.355f, 0.97f, 0.15f, 0.25f);
	private Rect orgButton7 = new Rect(0.650f, 0.97f, 0.15f, 0.25f);
	private Rect orgButton8 = new Rect(0.938f, 0.97f, 0.15f, 0.25f);

	/// <summary>
	/// Effect objects switched on under a slot when a button is moved into it.
	/// </summary>
	public GameObject leftFire2;
	public GameObject rightFire2;

	public GameObject leftFire3;
	public GameObject centerFire3;
	public GameObject rightFire3;

	public GameObject leftFire4;
	public GameObject leftMidFire4;
	public GameObject rightMidFire4;
	public GameObject rightFire4;

	public AudioClip firstBlood;
	public AudioClip fiveSeconds;
	public AudioClip tenSeconds;
	public AudioClip coins;
	public AudioClip dominating;
	public AudioClip doubleKill;
	public AudioClip godLike;
	public AudioClip itemChoose;
	public AudioClip killingSpree;
	public AudioClip maskOfMadness;
	public AudioClip megaKill;
	public AudioClip monsterKill;
	public AudioClip ownage;
	public AudioClip rampage;
	public AudioClip tripleKill;
	public AudioClip ultraKill;
	public AudioClip unstoppable;
	public AudioClip wickedSick;
	public AudioClip clarity;

	/// <summary>
	/// Counts down on each wrong answer in both modes; at zero CheckGuess flags game over. It is
	/// only displayed in easy mode.
	/// </summary>
	private int intGuessesLeft = 3;
	/// <summary>
	/// highlightedN is true while button N sits in a slot; it decides whether the next click on
	/// that button selects or deselects it.
	/// </summary>
	private bool highlighted1;
	private bool highlighted2;
	private bool highlighted3;
	private bool highlighted4;
	private bool highlighted5;
	private bool highlighted6;
	private bool highlighted7;
	private bool highlighted8;
	/// <summary>
	/// Seconds left in timed mode; CheckGuess adds 2 for a right answer and takes 2 for a wrong
	/// one, in either mode.
	/// </summary>
	private float timeLeft = 30;
	/// <summary>
	/// While true, Update fades lblNotification out by 0.02 opacity per frame, so a full fade takes
	/// about 50 frames.
	/// </summary>
	private bool showNotification;
	/// <summary>
	/// Set by CheckGuess when guesses run out or by Update when time runs out; Update acts on it
	/// and clears it again.
	/// </summary>
	private bool isGameOver;
	private bool getNextItem;
	/// <summary>
	/// Make each time warning sound play once per scene load; they are never cleared, so adding
	/// time back does not replay them.
	/// </summary>
	private bool fiveSecPlayed;
	private bool tenSecPlayed;

	private string itemName;
	private string itemDescrip;

	/// <summary>
	/// Keys of every item shown, appended in the order they were asked.
	/// </summary>
	public List<String> usedItems = new List<String>();

	/// <summary>
	/// answers holds all eight displayed names (ingredients plus fillers), answerList only the
	/// correct ingredients, and guessList the names currently picked.
	/// </summary>
	private List<String> answers = new List<String>();
	private List<String> answerList = new List<String>();
	private List<String> guessList = new List<String>();

	/// <summary>
	/// Lazy LINQ query over answers; every ElementAt call reruns the ordering on whatever answers
	/// holds at that moment.
	/// </summary>
	private IEnumerable<string> sortedAnswers;

	private string randomKey;

	/// <summary>
	/// Number of buttons currently in slots; it is also the index of the next free slot in the
	/// GuessN handlers.
	/// </summary>
	private int highlightedCount;
	private int ingrediantCount;
	private int guessesInRow;

	private void Start() {
		// score is static and so survives scene reloads; it is reset here so each round starts at
		// zero.
		score = 0;
		guessItem1.clickCallback = Guess1;
		guessItem2.clickCallback = Guess2;
		guessItem3.clickCallback = Guess3;
		guessItem4.clickCallback = Guess4;
		guessItem5.clickCallback = Guess5;
		guessItem6.clickCallback = Guess6;
		guessItem7.clickCallback = Guess7;
		guessItem8.clickCallback = Guess8;
		itemInfoButton.clickCallback = ItemInfo;
		// Score submission is wired only outside easy mode; in easy mode the button is left
		// without a callback and drawn at 0.3 opacity.
		if (!MainMenu.isEasyMode) {
			submitScoreButton.clickCallback = SubmitScore;
			submitScoreButton.opacity = 1;
		} else {
			submitScoreButton.opacity = 0.3f;
		}
		menuButton.clickCallback = Menu;
		gameOverContainer.enabled = false;
		isGameOver = false;
		ShowQuizItem();
		if (MainMenu.isEasyMode) {
			lblGuessesLeft.enabled = true;
			lblTimeLeft.enabled = false;
			itemInfoButton.enabled = true;
		} else {
			lblGuessesLeft.enabled = false;
			lblTimeLeft.enabled = true;
			itemInfoButton.enabled = false;
		}
		// The prompt event is static, so this handler is removed in OnDestroy; otherwise a
		// destroyed component would still be called after the scene changes.
		EtceteraAndroidManager.promptFinishedWithTextEvent += promptFinishedWithTextEvent;
	}

	private void OnDestroy()
	{
		EtceteraAndroidManager.promptFinishedWithTextEvent -= promptFinishedWithTextEvent;
	}

	/// <summary>
	/// Easy-mode hint: shows the item's name (index 0) and description (index 1) from
	/// ItemDatabase.itemInformation. It hides the slot container and every selected button to make
	/// room; the next mouse press restores them in Update.
	/// </summary>
	private void ItemInfo(iGUIElement call)
	{
        // Items without an entry in itemInformation show nothing and leave the button enabled.
        if (ItemDatabase.itemInformation.ContainsKey(randomKey)) {
            audio.PlayOneShot(clarity);
            itemInfoButton.enabled = false;
            itemName = ItemDatabase.itemInformation[randomKey][0];
            itemDescrip = ItemDatabase.itemInformation[randomKey][1];
            lblItemName.enabled = true;
            lblItemDescrip.enabled = true;
            lblItemName.label.text = itemName;
            lblItemDescrip.label.text = itemDescrip;
            if (ingrediantCount == 2) {
                twoItemsContainer.enabled = false;
            }
            if (ingrediantCount == 3) {
                threeItemsContainer.enabled = false;
            }
            if (ingrediantCount == 4) {
                fourItemsContainer.enabled = false;
            }
            if (highlighted1) {
                guessItem1.enabled = false;
            }
            if (highlighted2) {
                guessItem2.enabled = false;
            }
            if (highlighted3) {
                guessItem3.enabled = false;
            }
            if (highlighted4) {
                guessItem4.enabled = false;
            }
            if (highlighted5) {
                guessItem5.enabled = false;
            }
            if (highlighted6) {
                guessItem6.enabled = false;
            }
            if (highlighted7) {
                guessItem7.enabled = false;
            }
            if (highlighted8) {
                guessItem8.enabled = false;
            }
        }
    }

	/// <summary>
	/// Per-frame driver: triggers answer checks, runs the timer and its warnings, fades
	/// notifications, launches the delayed game over and restores views hidden by ItemInfo.
	/// </summary>
	private void Update()
	{
		// Resetting highlightedCount right after the check stops CheckGuess from running again
		// next frame while the buttons stay in their slots during the half-second delay.
		if (highlightedCount == ingrediantCount) {
			CheckGuess();
			highlightedCount = 0;
		}
		// The timer stops once the game-over panel is up. The "#" format rounds to a whole number,
		// so 29.6 shows as "30".
		if (!MainMenu.isEasyMode && !gameOverContainer.enabled) {
			timeLeft -= Time.deltaTime;
			lblTimeLeft.label.text = timeLeft.ToString("#");
		}
		// The container check keeps GameOver from running twice if a guess-based game over already
		// opened the panel.
		if (timeLeft <= 0 && !isGameOver && !gameOverContainer.enabled) {
			isGameOver = true;
			GameOver(); 
		}
		if (timeLeft <= 10 && !tenSecPlayed) {
			tenSecPlayed = true;
			audio.PlayOneShot(tenSeconds);
			lblTimeLeft.setLabelColor(Color.yellow);
		}
		if (timeLeft <= 5 && !fiveSecPlayed) {
			fiveSecPlayed = true;
			audio.PlayOneShot(fiveSeconds);
			lblTimeLeft.setLabelColor(Color.red);
		}
		// A game over flagged by CheckGuess is handled here, on a frame after the notification has
		// been shown; the label itself stays visible until it fades below zero opacity.
		if (showNotification) {
			lblNotification.enabled = true;
			lblNotification.opacity -= 0.02f;
			if (lblNotification.opacity < 0 && !isGameOver) {
				lblNotification.enabled = false;
				lblNotification.opacity = 1;
				showNotification = false;
			}
			if (isGameOver) {
				isGameOver = false;
				if (!gameOverContainer.enabled) {
					GameOver();
				}
			}
		}
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.Quit();
		}
		// Any mouse press undoes what ItemInfo hid: the labels go away, the container matching
		// ingrediantCount and all eight buttons come back.
		if (Input.GetMouseButtonDown(0)) {
			lblItemName.enabled = false;
			lblItemDescrip.enabled = false;
			if (ingrediantCount == 2) {
				twoItemsContainer.enabled = true;
			}
			if (ingrediantCount == 3) {
				threeItemsContainer.enabled = true;
			}
			if (ingrediantCount == 4) {
				fourItemsContainer.enabled = true;
			}
			guessItem1.enabled = true;
			guessItem2.enabled = true;
			guessItem3.enabled = true;
			guessItem4.enabled = true;
			guessItem5.enabled = true;
			guessItem6.enabled = true;
			guessItem7.enabled = true;
			guessItem8.enabled = true;
			if (MainMenu.isEasyMode) {
				itemInfoButton.enabled = true;
			}
		}
	}

	public static int score = 0;

	/// <summary>
	/// Static, so the count of answered items carries over scene reloads until it reaches 10.
	/// </summary>
	public static int adCounter;
	
	/// <summary>
	/// Runs after a right answer. In easy mode without the "adremoved" preference it counts items
	/// and, on every tenth, shows an ad video with a one-in-two chance (Random.Range(0, 2) gives 0
	/// or 1) if one is available. It then waits half a second before clearing the board and asking
	/// a new item.
	/// </summary>
	private IEnumerator GetNextQuizItem() {
		if (MainMenu.isEasyMode && PlayerPrefs.GetInt("adremoved") != 1) {
			adCounter += 1;
			if (adCounter == 10) {
				int adShow = UnityEngine.Random.Range(0, 2);
				if (AdColony.IsVideoAvailable("YOUR_ADCOLONY_ZONE_ID") && adShow == 0) {
					Debug.Log("Play AdColony Video");
					AdColony.ShowV4VC(
					false,
					"YOUR_ADCOLONY_ZONE_ID");
				} else {
					Debug.Log("Video Not Available");
				}
				adCounter = 0;
			}
		}
		yield return new WaitForSeconds(0.5f);
		highlighted1 = false;
		highlighted2 = false;
		highlighted3 = false;
		highlighted4 = false;
		highlighted5 = false;
		highlighted6 = false;
		highlighted7 = false;
		highlighted8 = false;
		guessItem1.ignoreClicks = false;
		guessItem2.ignoreClicks = false;
		guessItem3.ignoreClicks = false;
		guessItem4.ignoreClicks = false;
		guessItem5.ignoreClicks = false;
		guessItem6.ignoreClicks = false;
		guessItem7.ignoreClicks = false;
		guessItem8.ignoreClicks = false;
		guessItem1.setPositionAndSize(orgButton1);
		guessItem2.setPositionAndSize(orgButton2);
		guessItem3.setPositionAndSize(orgButton3);
		guessItem4.setPositionAndSize(orgButton4);
		guessItem5.setPositionAndSize(orgButton5);
		guessItem6.setPositionAndSize(orgButton6);
		guessItem7.setPositionAndSize(orgButton7);
		guessItem8.setPositionAndSize(orgButton8);
		// The lists must be emptied before ShowQuizItem, which only appends; without this answers
		// would grow past eight and answerList would still hold the old ingredients.
		answers.Clear();
		guessList.Clear();
		answerList.Clear();
		ShowQuizItem();
	}

	/// <summary>
	/// Runs after a wrong answer: after half a second it empties the picks and returns the buttons
	/// home but keeps answers and answerList, so the same item is asked again.
	/// </summary>
	IEnumerator ResetGuesses() {
		yield return new WaitForSeconds(0.5f);
		guessList.Clear();
		highlighted1 = false;
		highlighted2 = false;
		highlighted3 = false;
		highlighted4 = false;
		highlighted5 = false;
		highlighted6 = false;
		highlighted7 = false;
		highlighted8 = false;
		// Buttons are unlocked only if the game has not ended in the meantime.
		guessItem1.ignoreClicks = gameOverContainer.enabled;
		guessItem2.ignoreClicks = gameOverContainer.enabled;
		guessItem3.ignoreClicks = gameOverContainer.enabled;
		guessItem4.ignoreClicks = gameOverContainer.enabled;
		guessItem5.ignoreClicks = gameOverContainer.enabled;
		guessItem6.ignoreClicks = gameOverContainer.enabled;
		guessItem7.ignoreClicks = gameOverContainer.enabled;
		guessItem8.ignoreClicks = gameOverContainer.enabled;
		guessItem1.setPositionAndSize(orgButton1);
		guessItem2.setPositionAndSize(orgButton2);
		guessItem3.setPositionAndSize(orgButton3);
		guessItem4.setPositionAndSize(orgButton4);
		guessItem5.setPositionAndSize(orgButton5);
		guessItem6.setPositionAndSize(orgButton6);
		guessItem7.setPositionAndSize(orgButton7);
		guessItem8.setPositionAndSize(orgButton8);
	}

	/// <summary>
	/// Locks all buttons, then compares the picks with the ingredients. Sorting both lists makes
	/// the pick order irrelevant while keeping duplicates: picks [b, a] match ingredients [a, b],
	/// but a recipe listing an ingredient twice needs two buttons of that name.
	/// </summary>
	private void CheckGuess()
	{
		guessItem1.ignoreClicks = true;
		guessItem2.ignoreClicks = true;
		guessItem3.ignoreClicks = true;
		guessItem4.ignoreClicks = true;
		guessItem5.ignoreClicks = true;
		guessItem6.ignoreClicks = true;
		guessItem7.ignoreClicks = true;
		guessItem8.ignoreClicks = true;
		var result = guessList.OrderBy(g => g).SequenceEqual(answerList.OrderBy(a => a));
		if (result) {
			audio.PlayOneShot(coins);
			// Starts loading the next item unless the game has been flagged as over.
			if (!getNextItem && !isGameOver) {
				StartCoroutine(GetNextQuizItem());
				getNextItem = true;
			}
			showNotification = true;
			getNextItem = false;
			guessesInRow += 1;
			// Streak bonus of 30 per answer in the current run: the first right answer gives 170 +
			// 30 = 200, the second 230, the third 260.
			score += (170 + (30 * guessesInRow));
			lblScore.label.text = "Score: " + score;
			timeLeft += 2;
			if (guessesInRow == 1) {
				lblNotification.label.text = "Correct!";
				audio.PlayOneShot(firstBlood);
			}
			if (guessesInRow == 2) {
				lblGuessesInRow.label.text = guessesInRow + " in a row!";
				lblGuessesInRow.labelColor = Color.yellow;
				lblNotification.label.text = "Well Done!";
			}
			if (guessesInRow == 3) {
				lblNotification.label.text = "Answering Spree!";
			}
			if (guessesInRow == 4) {
				lblNotification.label.text = "Dominating!";
				audio.PlayOneShot(dominating);
			}
			if (guessesInRow == 5) {
				lblGuessesInRow.label.text = guessesInRow + " in a row!";
				lblGuessesInRow.labelColor = new Color(1, .44f, 0);
				lblGuessesInRow.dynamicFontSize = .5f;
				lblNotification.label.text = "RAMPAGE!";
				audio.PlayOneShot(rampage);
			}
			if (guessesInRow == 6) {
				lblNotification.label.text = "Unstoppable!";
				audio.PlayOneShot(unstoppable);
			}
			if (guessesInRow == 7) {
				lblNotification.label.text = "Wicked Sick!";
				audio.PlayOneShot(wickedSick);
			}
			if (guessesInRow == 8) {
				lblGuessesInRow.label.text = guessesInRow + " in a row!";
				lblGuessesInRow.labelColor = Color.red;
				lblGuessesInRow.dynamicFontSize = .6f;
				lblNotification.label.text = "Monster Answer!";
				audio.PlayOneShot(monsterKill);
			}
			if (guessesInRow == 9) {
				lblNotification.label.text = "GODLIKE!";
				audio.PlayOneShot(godLike);
			}
			// Ten or more in a row keep the same text; Random.Range(0, 3) yields 0, 1 or 2, so the
			// extra sound plays about one time in three.
			if (guessesInRow >= 10) {
				lblNotification.label.text = "BEYOND GODLIKE!";
				int ex = UnityEngine.Random.Range(0, 3);
				if (ex == 0) {
					audio.PlayOneShot(ownage);
				}
			}
		} else {
			// A wrong answer resets the streak to zero and clears its label, so the next right
			// answer scores 200 again.
			StartCoroutine(ResetGuesses());
			lblNotification.label.text = "Incorrect";
			showNotification = true;
			getNextItem = false;
			guessesInRow = 0;
			timeLeft -= 2;
			lblGuessesInRow.label.text = string.Empty;
			intGuessesLeft -= 1;
			lblGuessesLeft.label.text = "Guesses Left:  " + intGuessesLeft;
			// Only flags the game over; Update calls GameOver on a later frame through the
			// notification branch.
			if (intGuessesLeft <= 0) {
				isGameOver = true;
			}
		}
	}
	
	/// <summary>
	/// Sets up a question: picks a random key from ItemDatabase.questionItem, shows the slot
	/// container for its ingredient count and fills answers with the ingredients followed by random
	/// fillers up to eight names. Answers are ordered by their reversed spelling so the ingredients
	/// do not always land on the first buttons; for example "blade" (reversed "edalb") sorts before
	/// "boots" ("stoob").
	/// </summary>
	private void ShowQuizItem()
	{
		// The pick does not look at usedItems, so an item can be asked again.
		randomKey = ItemDatabase.questionItem.Keys.ElementAt(UnityEngine.Random.Range(0, ItemDatabase.questionItem.Keys.Count));
		usedItems.Add(randomKey);
		ingrediantCount = ItemDatabase.questionItem[randomKey].Count;
		if (ingrediantCount == 2) {
			twoItemsContainer.enabled = true;
			threeItemsContainer.enabled = false;
			fourItemsContainer.enabled = false;
		}
		if (ingrediantCount == 3) {
			twoItemsContainer.enabled = false;
			threeItemsContainer.enabled = true;
			fourItemsContainer.enabled = false;
		}
		if (ingrediantCount == 4) {
			twoItemsContainer.enabled = false;
			threeItemsContainer.enabled = false;
			fourItemsContainer.enabled = true;
		}
		for (int i = 0; i < ingrediantCount; i++) {
			answers.Add(ItemDatabase.questionItem[randomKey][i]);
			answerList.Add(ItemDatabase.questionItem[randomKey][i]);
		}
		// Fillers are drawn with replacement from ItemDatabase.materials, so they may repeat each
		// other or match an ingredient.
		for (int i= ingrediantCount; i<8; i++){
			answers.Add(ItemDatabase.materials[UnityEngine.Random.Range(0, ItemDatabase.materials.Length)]);
		}
		// OrderBy is stable, so names with the same spelling keep their original order.
		sortedAnswers = answers.OrderBy(a => new String(a.ToCharArray().Reverse().ToArray()));
		// Textures are loaded with Resources.Load using the item and material names as resource
		// paths.
		quizItem.image = Resources.Load(randomKey) as Texture;
		guessItem1.image = Resources.Load(sortedAnswers.ElementAt(0)) as Texture;
		guessItem2.image = Resources.Load(sortedAnswers.ElementAt(1)) as Texture;
		guessItem3.image = Resources.Load(sortedAnswers.ElementAt(2)) as Texture;
		guessItem4.image = Resources.Load(sortedAnswers.ElementAt(3)) as Texture;
		guessItem5.image = Resources.Load(sortedAnswers.ElementAt(4)) as Texture;
		guessItem6.image = Resources.Load(sortedAnswers.ElementAt(5)) as Texture;
		guessItem7.image = Resources.Load(sortedAnswers.ElementAt(6)) as Texture;
		guessItem8.image = Resources.Load(sortedAnswers.ElementAt(7)) as Texture;
	}

	/// <summary>
	/// Ends the round: hides the timer, shows the final score on a panel scaled in with a bounce
	/// and locks all eight buttons.
	/// </summary>
	private void GameOver()
	{
		audio.PlayOneShot(maskOfMadness);
		lblTimeLeft.enabled = false;
		lblFinalScore.label.text = "Final Score: "+score;
		gameOverContainer.enabled = true;
		gameOverContainer.scaleTo(1, 1, iTweeniGUI.EaseType.easeInBounce);
		guessItem1.ignoreClicks = true;
		guessItem2.ignoreClicks = true;
		guessItem3.ignoreClicks = true;
		guessItem4.ignoreClicks = true;
		guessItem5.ignoreClicks = true;
		guessItem6.ignoreClicks = true;
		guessItem7.ignoreClicks = true;
		guessItem8.ignoreClicks = true;
	}

	/// <summary>
	/// Back to scene 0, showing an ad video first unless the "adremoved" preference is 1.
	/// </summary>
	void Menu(iGUIElement call) {
		if (PlayerPrefs.GetInt("adremoved") != 1) {
			AdColony.ShowV4VC(
			false,
			"YOUR_ADCOLONY_ZONE_ID");
		}
		Application.LoadLevel(0);
	}
	
	/// <summary>
	/// With a saved name the score is posted at once; otherwise a native text prompt asks for one,
	/// and promptFinishedWithTextEvent posts after storing it.
	/// </summary>
	void SubmitScore(iGUIElement call) {
		if (PlayerPrefs.HasKey("name")) {
			StartCoroutine(ScoreSubmitter());
		} else {
			EtceteraAndroid.showAlertPrompt( "Submit High Score", "Enter your name", "Name", "Name", "Ok", "Cancle");
		}
	}
	
	/// <summary>
	/// Posts name and score as a form and waits for the request to finish. On error it only prints
	/// and stays on this screen; on success it shows an ad unless removed and loads scene 0.
	/// </summary>
	public IEnumerator ScoreSubmitter() {
		WWWForm form = new WWWForm();
		form.AddField("pw", "YOUR_SCORE_SERVER_PASSWORD");
		form.AddField("name", PlayerPrefs.GetString("name"));
		form.AddField("score", score);
		WWW getAllScores = new WWW(scoreUrl, form);
		yield return getAllScores;
		
		if (!String.IsNullOrEmpty(getAllScores.error)) {
			print ("Error downloading: " + getAllScores.error);
		} else {
			if (PlayerPrefs.GetInt("adremoved") != 1) {
				AdColony.ShowV4VC(
					false,
					"YOUR_ADCOLONY_ZONE_ID");
			}
			Application.LoadLevel(0);
		}
	}
	
	/// <summary>
	/// Called by the Android prompt with the entered text; storing it first means later submissions
	/// skip the prompt.
	/// </summary>
	void promptFinishedWithTextEvent(string name) {
		PlayerPrefs.SetString("name", name);
		StartCoroutine(ScoreSubmitter());
	}

	/// <summary>
	/// Toggles button one, which shows sortedAnswers element 0. On selection it moves into the slot
	/// numbered by highlightedCount in the layout for the current ingredient count and lights that
	/// slot's effect; a second click sends it home and removes its name from the picks.
	/// </summary>
	private void Guess1(iGUIElement call)
	{
		audio.PlayOneShot(itemChoose);
		if (ingrediantCount == 2) {
			// highlightedCount is read before it is raised below, so the first pick goes to slot
			// 0, the second to slot 1 and so on.
			if (highlightedCount == 0 && !highlighted1) {
				guessItem1.moveTo(leftImage2, 0.2f);
				leftFire2.SetActive(true);
			}
			if (highlightedCount == 1 && !highlighted1) {
				guessItem1.moveTo(rightImage2, 0.2f);
				rightFire2.SetActive(true);
			}
		}
		if (ingrediantCount == 3) {
			if (highlightedCount == 0 && !highlighted1) {
				guessItem1.moveTo(leftImage3, 0.2f);
				leftFire3.SetActive(true);
			}
			if (highlightedCount == 1 && !highlighted1) {
				guessItem1.moveTo(centerImage3, 0.2f);
				centerFire3.SetActive(true);
			}
			if (highlightedCount == 2 && !highlighted1) {
				guessItem1.moveTo(rightImage3, 0.2f);
				rightFire3.SetActive(true);
			}
		}
		if (ingrediantCount == 4) {
			if (highlightedCount == 0 && !highlighted1) {
				guessItem1.moveTo(leftImage4, 0.2f);
				leftFire4.SetActive(true);
			}
			if (highlightedCount == 1 && !highlighted1)
			{
				guessItem1.moveTo(leftMidImage4, 0.2f);
				leftMidFire4.SetActive(true);
			}
			if (highlightedCount == 2 && !highlighted1) {
				guessItem1.moveTo(rightMidImage4, 0.2f);
				rightMidFire4.SetActive(true);
			}
			if (highlightedCount == 3 && !highlighted1) {
				guessItem1.moveTo(rightImage4, 0.2f);
				rightFire4.SetActive(true);
			}
		}
		if (!highlighted1) {
			highlighted1 = true;
			highlightedCount += 1;
			// Names go into guessList by value, so a filler with the same name as an ingredient
			// counts as that ingredient.
			guessList.Add(sortedAnswers.ElementAt(0));
		} else {
			guessItem1.moveTo(orgButton1, 0.2f);
			highlighted1 = false;
			highlightedCount -= 1;
			// Remove drops only the first matching name, so one duplicate stays when another
			// button with the same name is still picked.
			guessList.Remove(sortedAnswers.ElementAt(0));
		}
	}
	
	/// <summary>
	/// Same toggle as Guess1 for button two, which shows sortedAnswers element 1.
	/// </summary>
	private void Guess2(iGUIElement call)
	{
		audio.PlayOneShot(itemChoose);
		if (ingrediantCount == 2) {
			if (highlightedCount == 0 && !highlighted2) {
				guessItem2.moveTo(leftImage2, 0.2f);
				leftFire2.SetActive(true);
			}
			if (highlightedCount == 1 && !highlighted2) {
				guessItem2.moveTo(rightImage2, 0.2f);
				rightFire2.SetActive(true);
			}
		}
		if (ingrediantCount == 3) {
			if (highlightedCount == 0 && !highlighted2) {
				guessItem2.moveTo(leftImage3, 0.2f);
				leftFire3.SetActive(true);
			}
			if (highlightedCount == 1 && !highlighted2) {
				guessItem2.moveTo(centerImage3, 0.2f);
				centerFire3.SetActive(true);
			}
			if (highlightedCount == 2 && !highlighted2) {
				guessItem2.moveTo(rightImage3, 0.2f);
				rightFire3.SetActive(true);
			}
		}
		if (ingrediantCount == 4) {
			if (highlightedCount == 0 && !highlighted2) {
				guessItem2.moveTo(leftImage4, 0.2f);
				leftFire4.SetActive(true);
			}
			if (highlightedCount == 1 && !highlighted2)
			{
				guessItem2.moveTo(leftMidImage4, 0.2f);
				leftMidFire4.SetActive(true);
			}
			if (highlightedCount == 2 && !highlighted2) {
				guessItem2.moveTo(rightMidImage4, 0.2f);
				rightMidFire4.SetActive(true);
			}
			if (highlightedCount == 3 && !highlighted2) {
				guessItem2.moveTo(rightImage4, 0.2f);
				rightFire4.SetActive(true);
			}
		}
		if (!highlighted2) {
			highlighted2 = true;
			highlightedCount += 1;
			guessList.Add(sortedAnswers.ElementAt(1));
		} else {
			guessItem2.moveTo(orgButton2, 0.2f);
			highlighted2 = false;
			highlightedCount -= 1;
			guessList.Remove(sortedAnswers.ElementAt(1));
		}
	}
	/// <summary>
	/// Same toggle as Guess1 for button three, which shows sortedAnswers element 2.
	/// </summary>
	private void Guess3(iGUIElement call)
	{
		audio.PlayOneShot(itemChoose);
		if (ingrediantCount == 2) {
			if (highlightedCount == 0 && !highlighted3) {
				guessItem3.moveTo(leftImage2, 0.2f);
				leftFire2.SetActive(true);
			}
			if (highlightedCount == 1 && !highlighted3) {
				guessItem3.moveTo(rightImage2, 0.2f);
				rightFire2.SetActive(true);
			}
		}
		if (ingrediantCount == 3) {
			if (highlightedCount == 0 && !highlighted3) {
				guessItem3.moveTo(leftImage3, 0.2f);
				leftFire3.SetActive(true);
			}
			if (highlightedCount == 1 && !highlighted3) {
				guessItem3.moveTo(centerImage3, 0.2f);
				centerFire3.SetActive(true);
			}
			if (highlightedCount == 2 && !highlighted3) {
				guessItem3.moveTo(rightImage3, 0.2f);
				rightFire3.SetActive(true);
			}
		}
		if (ingrediantCount == 4) {
			if (highlightedCount==0 && !highlighted3) {
				guessItem3.moveTo(leftImage4, 0.2f);
				leftFire4.SetActive(true);
			}
			if (highlightedCount == 1 && !highlighted3)
			{
				guessItem3.moveTo(leftMidImage4, 0.2f);
				leftMidFire4.SetActive(true);
			}
			if (highlightedCount == 2 && !highlighted3) {
				guessItem3.moveTo(rightMidImage4, 0.2f);
				rightMidFire4.SetActive(true);
			}
			if (highlightedCount == 3 && !highlighted3) {
				guessItem3.moveTo(rightImage4, 0.2f);
				rightFire4.SetActive(true);
			}
		}
		if (!highlighted3) {
			highlighted3 = true;
			highlightedCount += 1;
			guessList.Add(sortedAnswers.ElementAt(2));
		} else {
			guessItem3.moveTo(orgButton3, 0.2f);
			highlighted3 = false;
			highlightedCount -= 1;
			guessList.Remove(sortedAnswers.ElementAt(2));
		}
	}
	/// <summary>
	/// Same toggle as Guess1 for button four, which shows sortedAnswers element 3.
	/// </summary>
	private void Guess4(iGUIElement call)
	{
		audio.PlayOneShot(itemChoose);
		if (ingrediantCount == 2) {
			if (highlightedCount == 0 && !highlighted4) {
				guessItem4.moveTo(leftImage2, 0.2f);
				leftFire2.SetActive(true);
			}
			if (highlightedCount == 1 && !highlighted4) {
				guessItem4.moveTo(rightImage2, 0.2f);
				rightFire2.SetActive(true);
			}
		}
		if (ingrediantCount == 3) {
			if (highlightedCount == 0 && !highlighted4) {
				guessItem4.moveTo(leftImage3, 0.2f);
				leftFire3.SetActive(true);
			}
			if (highlightedCount == 1 && !highlighted4) {
				guessItem4.moveTo(centerImage3, 0.2f);
				centerFire3.SetActive(true);
			}
			if (highlightedCount == 2 && !highlighted4) {
				guessItem4.moveTo(rightImage3, 0.2f);
				rightFire3.SetActive(true);
			}
		}
		if (ingrediantCount == 4) {
			if (highlightedCount == 0 && !highlighted4) {
				guessItem4.moveTo(leftImage4, 0.2f);
				leftFire4.SetActive(true);
			}
			if (highlightedCount == 1 && !highlighted4)
			{
				guessItem4.moveTo(leftMidImage4, 0.2f);
				leftMidFire4.SetActive(true);
			}
			if (highlightedCount == 2 && !highlighted4) {
				guessItem4.moveTo(rightMidImage4, 0.2f);
				rightMidFire4.SetActive(true);
			}
			if (highlightedCount == 3 && !highlighted4) {
				guessItem4.moveTo(rightImage4, 0.2f);
				rightFire4.SetActive(true);
			}
		}
		if (!highlighted4) {
			highlighted4 = true;
			highlightedCount += 1;
			guessList.Add(sortedAnswers.ElementAt(3));
		} else {
			guessItem4.moveTo(orgButton4, 0.2f);
			highlighted4 = false;
			highlightedCount -= 1;
			guessList.Remove(sortedAnswers.ElementAt(3));
		}
	}
	/// <summary>
	/// Same toggle as Guess1 for button five, which shows sortedAnswers element 4.
	/// </summary>
	private void Guess5(iGUIElement call)
	{
		audio.PlayOneShot(itemChoose);
		if (ingrediantCount == 2) {
			if (highlightedCount == 0 && !highlighted5) {
				guessItem5.moveTo(leftImage2, 0.2f);
				leftFire2.SetActive(true);
			}
			if (highlightedCount == 1 && !highlighted5) {
				guessItem5.moveTo(rightImage2, 0.2f);
				rightFire2.SetActive(true);
			}
		}
		if (ingrediantCount == 3) {
			if (highlightedCount == 0 && !highlighted5) {
				guessItem5.moveTo(leftImage3, 0.2f);
				leftFire3.SetActive(true);
			}
			if (highlightedCount == 1 && !highlighted5) {
				guessItem5.moveTo(centerImage3, 0.2f);
				centerFire3.SetActive(true);
			}
			if (highlightedCount == 2 && !highlighted5) {
				guessItem5.moveTo(rightImage3, 0.2f);
				rightFire3.SetActive(true);
			}
		}
		if (ingrediantCount == 4) {
			if (highlightedCount == 0 && !highlighted5) {
				guessItem5.moveTo(leftImage4, 0.2f);
				leftFire4.SetActive(true);
			}
			if (highlightedCount == 1 && !highlighted5)
			{
				guessItem5.moveTo(leftMidImage4, 0.2f);
				leftMidFire4.SetActive(true);
			}
			if (highlightedCount == 2 && !highlighted5) {
				guessItem5.moveTo(rightMidImage4, 0.2f);
				rightMidFire4.SetActive(true);
			}
			if (highlightedCount == 3 && !highlighted5) {
				guessItem5.moveTo(rightImage4, 0.2f);
				rightFire4.SetActive(true);
			}
		}
		if (!highlighted5) {
			highlighted5 = true;
			highlightedCount += 1;
			guessList.Add(sortedAnswers.ElementAt(4));
		} else {
			guessItem5.moveTo(orgButton5, 0.2f);
			highlighted5 = false;
			highlightedCount -= 1;
			guessList.Remove(sortedAnswers.ElementAt(4));
		}
	}
	/// <summary>
	/// Same toggle as Guess1 for button six, which shows sortedAnswers element 5.
	/// </summary>
	private void Guess6(iGUIElement call)
	{
		audio.PlayOneShot(itemChoose);
		if (ingrediantCount == 2) {
			if (highlightedCount == 0 && !highlighted6) {
				guessItem6.moveTo(leftImage2, 0.2f);
				leftFire2.SetActive(true);
			}
			if (highlightedCount == 1 && !highlighted6) {
				guessItem6.moveTo(rightImage2, 0.2f);
				rightFire2.SetActive(true);
			}
		}
		if (ingrediantCount == 3) {
			if (highlightedCount == 0 && !highlighted6) {
				guessItem6.moveTo(leftImage3, 0.2f);
				leftFire3.SetActive(true);
			}
			if (highlightedCount == 1 && !highlighted6) {
				guessItem6.moveTo(centerImage3, 0.2f);
				centerFire3.SetActive(true);
			}
			if (highlightedCount == 2 && !highlighted6) {
				guessItem6.moveTo(rightImage3, 0.2f);
				rightFire3.SetActive(true);
			}
		}
		if (ingrediantCount == 4) {
			if (highlightedCount == 0 && !highlighted6) {
				guessItem6.moveTo(leftImage4, 0.2f);
				leftFire4.SetActive(true);
			}
			if (highlightedCount == 1 && !highlighted6)
			{
				guessItem6.moveTo(leftMidImage4, 0.2f);
				leftMidFire4.SetActive(true);
			}
			if (highlightedCount == 2 && !highlighted6) {
				guessItem6.moveTo(rightMidImage4, 0.2f);
				rightMidFire4.SetActive(true);
			}
			if (highlightedCount == 3 && !highlighted6) {
				guessItem6.moveTo(rightImage4, 0.2f);
				rightFire4.SetActive(true);
			}
		}
		if (!highlighted6) {
			highlighted6 = true;
			highlightedCount += 1;
			guessList.Add(sortedAnswers.ElementAt(5));
		} else {
			guessItem6.moveTo(orgButton6, 0.2f);
			highlighted6 = false;
			highlightedCount -= 1;
			guessList.Remove(sortedAnswers.ElementAt(5));
		}
	}
	/// <summary>
	/// Same toggle as Guess1 for button seven, which shows sortedAnswers element 6.
	/// </summary>
	private void Guess7(iGUIElement call)
	{
		audio.PlayOneShot(itemChoose);
		if (ingrediantCount == 2) {
			if (highlightedCount == 0 && !highlighted7) {
				guessItem7.moveTo(leftImage2, 0.2f);
				leftFire2.SetActive(true);
			}
			if (highlightedCount == 1 && !highlighted7) {
				guessItem7.moveTo(rightImage2, 0.2f);
				rightFire2.SetActive(true);
			}
		}
		if (ingrediantCount == 3) {
			if (highlightedCount == 0 && !highlighted7) {
				guessItem7.moveTo(leftImage3, 0.2f);
				leftFire3.SetActive(true);
			}
			if (highlightedCount == 1 && !highlighted7) {
				guessItem7.moveTo(centerImage3, 0.2f);
				centerFire3.SetActive(true);
			}
			if (highlightedCount == 2 && !highlighted7) {
				guessItem7.moveTo(rightImage3, 0.2f);
				rightFire3.SetActive(true);
			}
		}
		if (ingrediantCount == 4) {
			if (highlightedCount == 0 && !highlighted7) {
				guessItem7.moveTo(leftImage4, 0.2f);
				leftFire4.SetActive(true);
			}
			if (highlightedCount == 1 && !highlighted7)
			{
				guessItem7.moveTo(leftMidImage4, 0.2f);
				leftMidFire4.SetActive(true);
			}
			if (highlightedCount == 2 && !highlighted7) {
				guessItem7.moveTo(rightMidImage4, 0.2f);
				rightMidFire4.SetActive(true);
			}
			if (highlightedCount == 3 && !highlighted7) {
				guessItem7.moveTo(rightImage4, 0.2f);
				rightFire4.SetActive(true);
			}
		}
		if (!highlighted7) {
			highlighted7 = true;
			highlightedCount += 1;
			guessList.Add(sortedAnswers.ElementAt(6));
		} else {
			guessItem7.moveTo(orgButton7, 0.2f);
			highlighted7 = false;
			highlightedCount -= 1;
			guessList.Remove(sortedAnswers.ElementAt(6));
		}
	}
	/// <summary>
	/// Same toggle as Guess1 for button eight, which shows sortedAnswers element 7, the last of the
	/// eight answers.
	/// </summary>
	private void Guess8(iGUIElement call)
	{
		audio.PlayOneShot(itemChoose);
		if (ingrediantCount == 2) {
			if (highlightedCount == 0 && !highlighted8) {
				guessItem8.moveTo(leftImage2, 0.2f);
				leftFire2.SetActive(true);
			}
			if (highlightedCount == 1 && !highlighted8) {
				guessItem8.moveTo(rightImage2, 0.2f);
				rightFire2.SetActive(true);
			}
		}
		if (ingrediantCount == 3) {
			if (highlightedCount == 0 && !highlighted8) {
				guessItem8.moveTo(leftImage3, 0.2f);
				leftFire3.SetActive(true);
			}
			if (highlightedCount == 1 && !highlighted8) {
				guessItem8.moveTo(centerImage3, 0.2f);
				centerFire3.SetActive(true);
			}
			if (highlightedCount == 2 && !highlighted8) {
				guessItem8.moveTo(rightImage3, 0.2f);
				rightFire3.SetActive(true);
			}
		}
		if (ingrediantCount == 4) {
			if (highlightedCount == 0 && !highlighted8) {
				guessItem8.moveTo(leftImage4, 0.2f);
				leftFire4.SetActive(true);
			}
			if (highlightedCount == 1 && !highlighted8)
			{
				guessItem8.moveTo(leftMidImage4, 0.2f);
				leftMidFire4.SetActive(true);
			}
			if (highlightedCount == 2 && !highlighted8) {
				guessItem8.moveTo(rightMidImage4, 0.2f);
				rightMidFire4.SetActive(true);
			}
			if (highlightedCount == 3 && !highlighted8) {
				guessItem8.moveTo(rightImage4, 0.2f);
				rightFire4.SetActive(true);
			}
		}
		if (!highlighted8) {
			highlighted8 = true;
			highlightedCount += 1;
			guessList.Add(sortedAnswers.ElementAt(7));
		} else {
			guessItem8.moveTo(orgButton8, 0.2f);
			highlighted8 = false;
			highlightedCount -= 1;
			guessList.Remove(sortedAnswers.ElementAt(7));
		}
	}
}
