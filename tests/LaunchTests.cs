/*
 * Checks that a first launch enters the tutorial, and that a later launch holds on the logo,
 * paused, and then applies the saved side, options, best streak and cash.
 */
using UnityEngine;
using Xunit;

public class LaunchTests : GameTest {
	[Fact]
	public void FirstLaunchStartsTheTutorial() {
		Launch();
		Assert.Equal(gameMode.Tutorial, Script<GameManager>().mode);
		Assert.Equal("WELCOME TO BASKETBALL TIME!\nTRY TAKING YOUR FIRST SHOT.", TextOf("tutorialText"));
		Assert.Null(Tagged("optionsButton"));
		Assert.Null(Tagged("clockButton"));
		Assert.Null(Tagged("basketballTimeLogo"));
		Assert.NotNull(Tagged("powerMeter"));
		// The expected size is 5.689 scaled by 1920/1080, which is about 10.11.
		Assert.Equal(5.689f / 1080 * 1920, Camera.main.orthographicSize);
	}

	[Fact]
	public void LaterLaunchShowsTheLogoThenRestoresTheSavedSettings() {
		PlayerPrefs.SetInt("TutorialComplete", 1);
		PlayerPrefs.SetString("flipSide", "right");
		PlayerPrefs.SetString("recordToggle", "true");
		PlayerPrefs.SetString("musicVolume", "false");
		PlayerPrefs.SetString("sfxVolume", "false");
		PlayerPrefs.SetInt("HighStreak", 7);
		PlayerPrefs.SetInt("CashAmount", 12);
		Launch();
		GameManager gameManager = Script<GameManager>();
		Assert.Equal(gameCondition.Paused, gameManager.condition);
		Assert.NotNull(Tagged("basketballTimeLogo"));
		Assert.Null(Tagged("powerMeter"));
		// Launch has already run one frame, so the game unpauses on the 100th frame and not the
		// 99th.
		Run("frames 99");
		Assert.Equal(gameCondition.Paused, gameManager.condition);
		Run("frames 1");
		Assert.Equal(gameCondition.Unpaused, gameManager.condition);
		Assert.Equal(gameMode.Free, gameManager.mode);
		Assert.Null(Tagged("basketballTimeLogo"));
		Assert.Equal("left_score_panel_transition", gameManager.scorePanel.state);
		Assert.Equal("BEST: 7", TextOf("HighScore"));
		Assert.Equal("CASH: $12", TextOf("cashAmount"));
		// With flipSide set to "right", the camera moves to x 1 and the player to x -2, and the
		// player, background and ground are mirrored by an x scale of -1.
		Assert.Equal(hoopSide.Right, gameManager.hoop);
		Assert.Equal(1, Camera.main.transform.position.x);
		Assert.Equal(-2, Tagged("Player").transform.position.x);
		Assert.Equal(-1, Tagged("Player").transform.localScale.x);
		Assert.Equal(-1, Tagged("background").transform.localScale.x);
		Assert.Equal(-1, Tagged("Ground").transform.localScale.x);
		Assert.Equal(-3.2f, Tagged("powerMeter").transform.position.x);
		Run("click GameManager.toggleOptions");
		// The flip button shows the side a click would move to, so it reads flipLeftButton while
		// the hoop is on the right.
		Assert.Equal("flipLeftButton", SpriteOf("flipButton"));
		Assert.Equal("recordButtonOn", SpriteOf("recordButton"));
		Assert.Equal("MusicButtonOff", SpriteOf("musicButton"));
		Assert.Equal("sfxButtonOff", SpriteOf("sfxButton"));
	}
}
