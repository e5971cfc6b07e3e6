/*
 * Walks through the tutorial and through the practice mode opened from the options menu. It checks
 * the overlay text, tagged objects, mode, pause condition and saved flags. The first test uses a
 * plain launch, where the tutorial runs. The others use the later launch and enter practice by
 * toggling the tutorial from the options. The last test shows that with the right side chosen, the
 * mirrored overlay and its own text object are used instead.
 */
using UnityEngine;
using Xunit;

public class TutorialTests : GameTest {
	[Fact]
	public void ThreeBasketsCompleteTheTutorialAndExitStartsNormalPlay() {
		Launch();
		Basket();
		Assert.Equal("NICE SHOT! MAKE 2 MORE SHOTS\nTO COMPLETE THE TUTORIAL.", TextOf("tutorialText"));
		Shoot(12);
		Assert.Equal("SLIGHTLY EARLY..\nTRY RELEASING A BIT LATER", TextOf("tutorialText"));
		// Entering the top and then the bottom hoop trigger scores the ball shot above as a
		// basket.
		Run("enter hoopTriggerTop", "enter hoopTriggerBottom", "frames 20");
		Assert.Equal("NICE SHOT! MAKE 1 MORE SHOT\nTO COMPLETE THE TUTORIAL.", TextOf("tutorialText"));
		Assert.Null(Tagged("tutorialExitButton"));
		Basket();
		Assert.Equal("NICE SHOOTING!\nYOU HAVE COMPLETED THE TUTORIAL.\nTOUCH EXIT TO BEGIN PLAYING.", TextOf("tutorialText"));
		Assert.Contains("unlock YOUR_ROOKIE_ACHIEVEMENT_ID", Printed());
		// The exit button sprite changes after 25 frames and is back after 50, so the test
		// compares against this starting sprite.
		string sprite = SpriteOf("tutorialExitButton");
		Run("frames 25");
		Assert.NotEqual(sprite, SpriteOf("tutorialExitButton"));
		Run("frames 25");
		Assert.Equal(sprite, SpriteOf("tutorialExitButton"));
		// Once the tutorial is completed, a further shot leaves the completion text in place.
		Shoot(10);
		Assert.Equal("NICE SHOOTING!\nYOU HAVE COMPLETED THE TUTORIAL.\nTOUCH EXIT TO BEGIN PLAYING.", TextOf("tutorialText"));
		Run("click GameManager.exitTutorial", "frames 1");
		Assert.Equal(1, PlayerPrefs.GetInt("TutorialComplete"));
		GameManager gameManager = Script<GameManager>();
		Assert.Equal(gameMode.Free, gameManager.mode);
		// Leaving the tutorial lands in Free mode but paused, with the logo shown at once and the
		// options and clock buttons only after 100 frames.
		Assert.Equal(gameCondition.Paused, gameManager.condition);
		Assert.Null(Tagged("tutorial"));
		Assert.NotNull(Tagged("basketballTimeLogo"));
		Run("frames 100");
		Assert.NotNull(Tagged("optionsButton"));
		Assert.NotNull(Tagged("clockButton"));
	}

	[Fact]
	public void PracticeIsEnteredAndLeftFromTheOptionsMenu() {
		PlayerPrefs.SetInt("helpToggle", 0);
		LaterLaunch();
		GameManager gameManager = Script<GameManager>();
		Run("click GameManager.toggleOptions");
		Assert.Equal("tutorialButtonOn", SpriteOf("tutorialButton"));
		Run("click GameManager.toggleTutorial");
		Assert.Equal(gameMode.Tutorial, gameManager.mode);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(gameCondition.Unpaused, gameManager.condition);
		Assert.Equal("PRACTICE MAKES PERFECT!", TextOf("tutorialText"));
		Assert.Null(Tagged("optionsMenu"));
		Assert.Null(Tagged("scorePanels"));
		Assert.NotNull(Tagged("powerMeter"));
		Assert.NotNull(Tagged("tutorialToggleButton"));
		Shoot(10);
		Assert.Equal("TOO EARLY..\nTRY RELEASING LATER", TextOf("tutorialText"));
		Run("enter hoopTriggerTop", "enter hoopTriggerBottom", "frames 20", "click GameManager.toggleTutorial");
		Assert.Equal(gameMode.Free, gameManager.mode);
		// Leaving practice right after a basket leaves the score at 0.
		Assert.Equal("0", TextOf("score"));
		Assert.Null(Tagged("tutorial"));
		Assert.Null(Tagged("powerMeter"));
		Assert.Null(Tagged("tutorialToggleButton"));
		Assert.NotNull(Tagged("optionsButton"));
	}

	[Fact]
	public void OnTheRightSidePracticeUsesTheMirroredOverlay() {
		PlayerPrefs.SetString("flipSide", "right");
		LaterLaunch();
		Run("click GameManager.toggleOptions", "click GameManager.toggleTutorial");
		Assert.Null(Tagged("tutorial"));
		Assert.Equal("PRACTICE MAKES PERFECT!", TextOf("tutorialTextFlip"));
		Run("click GameManager.toggleTutorial");
		Assert.Null(Tagged("tutorialFlip"));
	}
}
