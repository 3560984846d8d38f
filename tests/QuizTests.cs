/*
 * Drives the quiz scene through Play's helpers and checks what the player sees: the guesses and
 * slots for each item, picking and unpicking, scoring and streaks, wrong answers and game over,
 * the hard-mode clock, item info, ads and the fading notification. Each test first calls
 * StartQuiz. It then alternates clicks, sent through Answer or Player.Line, with Player.Run, so
 * timed steps such as the half-second pause before the next item can play out. Text reads labels
 * back by name, and AtHome tells whether a guess is back in its row and clickable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using iGUI;
using UnityEngine;
using Xunit;

public class QuizTests : Play
{
	static string Text(string label)
	{
		return Find<iGUILabel>(label).label.text;
	}

	/// <summary>
	/// A guess at home sits on the bottom row at y 0.75 or lower, and clicks still reach it; a
	/// picked guess is raised to 0.42.
	/// </summary>
	static bool AtHome(iGUIImage guess)
	{
		return guess.positionAndSize.y >= 0.75f && !guess.ignoreClicks;
	}

	[Fact]
	public void ShowsAnItemWithItsPartsAmongTheGuessesInTheCodesOrderAndTheMatchingSlots()
	{
		StartQuiz(true);
		string[] names = Guesses().Select(g => g.image.name).ToArray();
		Assert.Empty(Parts().Except(names));
		// Sorting the names by their reversed spelling must leave them unchanged, so the guesses
		// appear in order of their reversed names.
		Assert.Equal(names.OrderBy(n => new string(n.Reverse().ToArray())), names);
		string[] slots = { "twoItemsContainer", "threeItemsContainer", "fourItemsContainer" };
		// Only the container matching the part count is enabled; with three parts the expected
		// list is false, true, false.
		Assert.Equal(slots.Select((s, i) => i + 2 == Parts().Count), slots.Select(s => Find<iGUIContainer>(s).enabled));
	}

	[Fact]
	public void PickMovesAGuessIntoTheFirstSlotWithItsFireAndASecondClickSendsItBack()
	{
		StartQuiz(true);
		iGUIImage guess = Guesses()[0];
		Player.Line("click guessItem1");
		Assert.Equal(0.42f, guess.positionAndSize.y);
		Assert.NotNull(GameObject.Find("leftFire" + Parts().Count));
		Player.Line("click guessItem1");
		Assert.Equal(new Rect(0.075f, 0.75f, 0.15f, 0.25f), guess.positionAndSize);
	}

	[Fact]
	public void RightAnswerScoresPlaysCoinsAndShowsTheNextItemHalfASecondLater()
	{
		StartQuiz(true);
		Answer(true);
		Assert.Contains("Playing coins", Log);
		Assert.Contains("Playing firstBlood", Log);
		Assert.Equal("Score: 200", Text("lblScore"));
		Assert.Equal("Correct!", Text("lblNotification"));
		Assert.DoesNotContain(Guesses(), AtHome);
		Player.Run(0.6f);
		Assert.All(Guesses(), g => Assert.True(AtHome(g)));
		Assert.Equal(2, GameObject.Find("Quizzer").GetComponent<Quizzer>().usedItems.Count);
	}

	[Fact]
	public void WrongAnswerCostsAGuessAndSendsThePicksBackHalfASecondLater()
	{
		StartQuiz(true);
		Answer(false);
		Assert.Equal("Incorrect", Text("lblNotification"));
		Assert.Equal("Guesses Left:  2", Text("lblGuessesLeft"));
		Assert.DoesNotContain(Guesses(), AtHome);
		Player.Run(0.6f);
		Assert.All(Guesses(), g => Assert.True(AtHome(g)));
	}

	[Fact]
	public void ADoubledPartMustBePickedTwice()
	{
		StartQuiz(true);
		string extra = null;
		// Skips through items until one has a doubled part and another part, listed once, that is
		// shown twice among the guesses; the loop stops after 3000 items.
		for (int i = 0; i < 3000 && extra == null; i++)
		{
			string[] parts = Parts().ToArray();
			string[] shown = Guesses().Select(g => g.image.name).ToArray();
			extra = parts.Distinct().Count() == parts.Length ? null
				: parts.FirstOrDefault(p => parts.Count(q => q == p) == 1 && shown.Count(n => n == p) > 1);
			if (extra == null)
			{
				Answer(true);
				Player.Run(0.6f);
			}
		}
		// For parts A, A, B with B shown twice, the picks are A, B, B: the right count but the
		// wrong multiset, so the answer must be judged incorrect.
		List<string> picks = Parts().Distinct().Append(extra).ToList();
		foreach (iGUIImage guess in Guesses())
		{
			if (picks.Remove(guess.image.name))
			{
				Player.Line("click " + guess.name);
			}
		}
		Assert.Equal("Incorrect", Text("lblNotification"));
	}

	[Fact]
	public void StreakRaisesTheScoreAndItsTextUntilAWrongAnswerResetsIt()
	{
		StartQuiz(true);
		for (int streak = 1; streak <= 5; streak++)
		{
			Answer(true);
			Player.Run(0.6f);
			if (streak == 2)
			{
				Assert.Equal("2 in a row!", Text("lblGuessesInRow"));
				Assert.Equal(Color.yellow, Find<iGUILabel>("lblGuessesInRow").labelColor);
				Assert.Equal("Well Done!", Text("lblNotification"));
			}
		}
		Assert.Equal("5 in a row!", Text("lblGuessesInRow"));
		Assert.Equal("RAMPAGE!", Text("lblNotification"));
		Assert.Contains("Playing rampage", Log);
		// Each right answer adds 170 plus 30 times the current streak, so streaks 1 to 5 give 5 *
		// 170 + 30 * 15 = 1300, and the first answer alone gives 200.
		Assert.Equal("Score: " + (5 * 170 + 30 * 15), Text("lblScore"));
		Answer(false);
		Player.Run(0.6f);
		Assert.Equal("", Text("lblGuessesInRow"));
		Answer(true);
		Assert.Equal("Correct!", Text("lblNotification"));
		// After the reset the sixth right answer has streak 1 and adds 170 + 30, giving 1500.
		Assert.Equal("Score: " + (6 * 170 + 30 * 16), Text("lblScore"));
	}

	[Fact]
	public void ThirdWrongAnswerEndsTheGameWithTheFinalScoreAndLockedGuesses()
	{
		StartQuiz(true);
		Answer(true);
		Player.Run(0.6f);
		Answer(false);
		Player.Run(0.6f);
		Answer(false);
		Player.Run(0.6f);
		Answer(false);
		// The wait after the third wrong answer is longer than the 0.6 used elsewhere, so the
		// game-over screen has time to appear.
		Player.Run(1);
		Assert.Equal("Final Score: 200", Text("lblFinalScore"));
		Assert.True(Find<iGUIImage>("menuButton").isShown);
		Assert.All(Guesses(), g => Assert.True(g.ignoreClicks));
		Assert.Contains("Playing maskOfMadness", Log);
		// Once the guesses are locked, clicks must change neither the score nor the guesses left.
		Answer(true);
		Assert.Equal("Score: 200", Text("lblScore"));
		Assert.Equal("Guesses Left:  0", Text("lblGuessesLeft"));
	}

	[Fact]
	public void HardModeClockWarnsAtTenAndFiveSecondsAndEndsTheGameOnceAtZero()
	{
		StartQuiz(false);
		Assert.False(Find<iGUILabel>("lblGuessesLeft").isShown);
		Assert.False(Find<iGUIImage>("itemInfoButton").isShown);
		Player.Run(20.5f);
		Assert.Equal(Color.yellow, Find<iGUILabel>("lblTimeLeft").labelColor);
		Assert.Contains("Playing tenSeconds", Log);
		Assert.False(Find<iGUIImage>("menuButton").isShown);
		Player.Run(5);
		Assert.Equal(Color.red, Find<iGUILabel>("lblTimeLeft").labelColor);
		Assert.Contains("Playing fiveSeconds", Log);
		Player.Run(3);
		// The wrong answer and the expiring clock could each end the game, but the check below
		// requires the game-over sound to play exactly once.
		Answer(false);
		Player.Run(2.5f);
		Assert.Single(Log.Split('\n'), l => l.Contains("Playing maskOfMadness"));
		Assert.False(Find<iGUILabel>("lblNotification").isShown);
		Assert.Equal("Final Score: 0", Text("lblFinalScore"));
		Assert.True(Find<iGUIImage>("menuButton").isShown);
	}

	[Fact]
	public void HardModeAnswersMoveTheClockTwoSeconds()
	{
		StartQuiz(false);
		int before = int.Parse(Text("lblTimeLeft"));
		Answer(true);
		// The label shows whole seconds and a little time passes between reads, so a two-second
		// bonus can show as 1 or 2.
		Assert.InRange(int.Parse(Text("lblTimeLeft")) - before, 1, 2);
		Player.Run(0.6f);
		before = int.Parse(Text("lblTimeLeft"));
		Answer(false);
		Assert.InRange(before - int.Parse(Text("lblTimeLeft")), 2, 3);
	}

	[Fact]
	public void OnlyHardModeCanSubmitAScore()
	{
		StartQuiz(true);
		GameOverByGuesses();
		Player.Line("click submitScoreButton");
		Assert.False(EtceteraAndroid.promptShown);
	}

	[Fact]
	public void ItemInfoShowsNameAndDescriptionInPlaceOfTheSlotsUntilTheNextPress()
	{
		StartQuiz(true);
		string key = Find<iGUIImage>("quizItem").image.name;
		// Indexed by part count; indexes 0 and 1 hold empty strings so that counts 2 to 4 line up
		// with their containers.
		string slots = new[] { "", "", "twoItemsContainer", "threeItemsContainer", "fourItemsContainer" }[Parts().Count];
		Player.Line("click itemInfoButton");
		Assert.Equal(ItemDatabase.itemInformation[key][0], Text("lblItemName"));
		Assert.Equal(ItemDatabase.itemInformation[key][1], Text("lblItemDescrip"));
		Assert.True(Find<iGUILabel>("lblItemName").isShown);
		Assert.False(Find<iGUIContainer>(slots).isShown);
		Player.Line("tap");
		Assert.False(Find<iGUILabel>("lblItemName").isShown);
		Assert.True(Find<iGUIContainer>(slots).isShown);
	}

	[Fact]
	public void MenuButtonShowsAnAdAndGoesBackToTheMenu()
	{
		StartQuiz(true);
		GameOverByGuesses();
		Player.Line("click menuButton");
		Assert.Contains("Video ad shown", Log);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void EveryTenthItemInEasyModeMayShowAnAd()
	{
		StartQuiz(true);
		for (int i = 0; i < 30 && !Log.Contains("Video ad shown"); i++)
		{
			// Setting the counter to 9 puts the next item tenth, so the counter must wrap to 0;
			// the ad may still be skipped, so the loop tries up to 30 items.
			Quizzer.adCounter = 9;
			Answer(true);
			Player.Run(0.6f);
			Assert.Equal(0, Quizzer.adCounter);
		}
		Assert.Contains("Video ad shown", Log);
	}

	[Fact]
	public void NotificationShowsAndFadesOut()
	{
		StartQuiz(true);
		Answer(true);
		iGUILabel notification = Find<iGUILabel>("lblNotification");
		Assert.True(notification.isShown);
		// Straight after the answer the label is visible but not fully opaque; two seconds later
		// it is hidden and its opacity is back at 1.
		Assert.True(notification.opacity < 1);
		Player.Run(2);
		Assert.False(notification.isShown);
		Assert.Equal(1, notification.opacity);
	}
}
