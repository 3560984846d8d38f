/*
 * Tests that drive the menu level through Player.Line, the same way the console host does, and
 * check the results. They check container x positions, image names, the static MainMenu.isEasyMode
 * flag, PlayerPrefs and the log. Player.Line presses, steps one frame, clicks, then runs two more
 * frames, so anything a click sets off (moves, a LoadLevel, a purchase) has already happened by
 * the next assertion.
 */
using iGUI;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	/// <summary>
	/// A container is off-screen when its x is below 0 or above 1, because iGUIElement.isShown
	/// needs x within 0..1.
	/// </summary>
	static float X(string name)
	{
		return Find<iGUIContainer>(name).positionAndSize.x;
	}

	[Fact]
	public void OpeningCentresTheMenuParksThePanelsShowsTheModeAndConfiguresAds()
	{
		Assert.Equal(0.5f, X("mainMenuContainer"));
		Assert.True(X("optionsContainer") < 0);
		Assert.True(X("highScoresContainer") > 1);
		Assert.Equal("easyButton", Find<iGUIImage>("difficultyButton").image.name);
		// IsVideoAvailable is true only for zones passed to AdColony.Configure, so this checks
		// that opening the menu configured this zone.
		Assert.True(AdColony.IsVideoAvailable("YOUR_ADCOLONY_ZONE_ID"));
	}

	[Fact]
	public void PlayLoadsTheQuiz()
	{
		Player.Line("click startButton");
		// LoadLevel only records the index; the following Engine.Step destroys the menu and builds
		// level 1, which the two frames Player.Line runs afterwards include.
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(Find<iGUIImage>("quizItem").image);
	}

	[Fact]
	public void DifficultyFlipsItsFaceAndHoldsInTheQuizAndBackOnTheMenu()
	{
		// difficultyButton sits in optionsContainer, which is still parked at x < 0, so isShown is
		// false and Click does nothing; easy mode here is the starting state.
		Player.Line("click difficultyButton");
		Assert.True(MainMenu.isEasyMode);
		Player.Line("click optionsButton");
		Player.Line("click difficultyButton");
		Assert.False(MainMenu.isEasyMode);
		Assert.Equal("hardButton", Find<iGUIImage>("difficultyButton").image.name);
		Player.Line("click backButton");
		Player.Line("click startButton");
		Assert.True(Find<iGUILabel>("lblTimeLeft").isShown);
		// 31 seconds at 1/30 s a frame is about 930 frames, past the 30 that lblTimeLeft starts
		// from, so the game-over menuButton is expected to be clickable.
		Player.Run(31);
		Player.Line("click menuButton");
		Assert.Equal(0, Application.loadedLevel);
		// isEasyMode is static, so it outlives the objects destroyed on the level change, and the
		// rebuilt menu shows the hard face.
		Assert.Equal("hardButton", Find<iGUIImage>("difficultyButton").image.name);
		Player.Line("click optionsButton");
		Player.Line("click difficultyButton");
		Assert.True(MainMenu.isEasyMode);
		Assert.Equal("easyButton", Find<iGUIImage>("difficultyButton").image.name);
	}

	[Fact]
	public void OptionsSlidesInAndBackReversesIt()
	{
		Player.Line("click optionsButton");
		// The stub's moveTo lands at the target at once, so positions can be checked right after
		// the click.
		Assert.Equal(0.5f, X("optionsContainer"));
		Assert.True(X("mainMenuContainer") > 1);
		Player.Line("click backButton");
		Assert.True(X("optionsContainer") < 0);
		Assert.Equal(0.5f, X("mainMenuContainer"));
	}

	[Fact]
	public void HighScoresSlidesInAndHomeReversesIt()
	{
		Player.Line("click highScoresButton");
		Assert.Equal(0.5f, X("highScoresContainer"));
		Assert.True(X("mainMenuContainer") < 0);
		Player.Line("click homeButton");
		Assert.True(X("highScoresContainer") > 1);
		Assert.Equal(0.5f, X("mainMenuContainer"));
	}

	[Fact]
	public void RemoveAdsFailsUnpaidAndOnceBoughtTheMenuButtonShowsNoAd()
	{
		Player.Line("click optionsButton");
		Player.Line("click adRemovalButton");
		Assert.Contains("Purchase failed: com.garteria.dota2", Log);
		Assert.Equal(0, PlayerPrefs.GetInt("adremoved"));
		// Until this call, Unibiller fails every purchase; the call also empties the recorded
		// purchases.
		Unibiller.CompletePurchasesInTest(true);
		Player.Line("click adRemovalButton");
		Assert.Equal(1, PlayerPrefs.GetInt("adremoved"));
		Player.Line("click backButton");
		StartQuiz(true);
		GameOverByGuesses();
		Player.Line("click menuButton");
		Assert.Equal(0, Application.loadedLevel);
		Assert.DoesNotContain("Video ad shown", Log);
	}

	[Fact]
	public void RestoreDeliversTheBoughtItemAgain()
	{
		Unibiller.CompletePurchasesInTest(true);
		Player.Line("click optionsButton");
		Player.Line("click adRemovalButton");
		// Clearing the pref shows that restoreTransactions sets it again, since it replays
		// onPurchaseComplete for each recorded purchase.
		PlayerPrefs.SetInt("adremoved", 0);
		Player.Line("click restoreButton");
		Assert.Equal(1, PlayerPrefs.GetInt("adremoved"));
		Assert.Contains("Transactions restored.", Log);
	}

	[Fact]
	public void MoreAppsOpensTheMakersListing()
	{
		Player.Line("click moreAppsButton");
		Assert.Contains("Opening market://search?q=pub:Garteria", Log);
	}

	[Fact]
	public void BackQuitsOnTheMenuAndInTheQuiz()
	{
		Player.Line("back");
		Assert.True(Engine.hasQuit);
		// hasQuit is a plain static field; it must be cleared, or Player.Run would step no frames.
		Engine.hasQuit = false;
		Player.Line("click startButton");
		Player.Line("back");
		Assert.True(Engine.hasQuit);
	}

	[Fact]
	public void MusicPlaysEachClipForItsLengthAndWraps()
	{
		// 131 seconds is enough for all three clips (40 + 55 + 35 s) plus one more second, so
		// menuMusic1 must be logged a second time after menuMusic3.
		Player.Run(40 + 55 + 35 + 1);
		string log = Log;
		int first = log.IndexOf("Playing menuMusic1");
		int second = log.IndexOf("Playing menuMusic2");
		int third = log.IndexOf("Playing menuMusic3");
		Assert.True(0 <= first && first < second && second < third && third < log.LastIndexOf("Playing menuMusic1"));
	}
}
