/*
 * Walks through the options menu. Opening it pauses time and hides the options and clock buttons.
 * Its buttons flip the court, toggle help, and move between the credits, stats and career screens.
 * Flip and tutorial are refused while a ball is in play, and tutorial is also refused while a
 * score stands.
 */
using UnityEngine;
using Xunit;

public class OptionsTests : GameTest {
	[Fact]
	public void TheOptionsMenuPausesAndItsButtonsWork() {
		LaterLaunch();
		GameManager gameManager = Script<GameManager>();
		Run("click GameManager.toggleOptions");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(gameCondition.Paused, gameManager.condition);
		Assert.Null(Tagged("optionsButton"));
		Assert.Null(Tagged("clockButton"));
		// The flip sprite names the side a click would move to, so it reads flipRightButton while
		// the hoop is on the left.
		Assert.Equal("flipRightButton", SpriteOf("flipButton"));
		Run("click GameManager.FlipHorizontally");
		Assert.Equal(hoopSide.Right, gameManager.hoop);
		Assert.Equal("right", PlayerPrefs.GetString("flipSide"));
		// Flipping right moves the player to x -2 and saves "right"; flipping back returns the
		// player to x 2 and saves "left".
		Assert.Equal(-2, Tagged("Player").transform.position.x);
		Assert.Equal("flipLeftButton", SpriteOf("flipButton"));
		Run("click GameManager.FlipHorizontally");
		Assert.Equal(hoopSide.Left, gameManager.hoop);
		Assert.Equal(2, Tagged("Player").transform.position.x);
		Assert.Equal("left", PlayerPrefs.GetString("flipSide"));
		Run("click GameManager.toggleHelp");
		Assert.Null(Tagged("powerMeter"));
		Assert.Equal("helpButtonOff", SpriteOf("helpButton"));
		// Turning help off hides the power meter and saves helpToggle as 0.
		Assert.Equal(0, PlayerPrefs.GetInt("helpToggle"));
		Run("click GameManager.toggleCredits");
		Assert.NotNull(Tagged("creditScreen"));
		Run("click GameManager.toggleCredits", "click GameManager.toggleStats");
		Assert.Null(Tagged("creditScreen"));
		// No game has ended yet, so the end-game makes line is blank, while the career figures
		// read 0.
		Assert.StartsWith("END GAME STATS\n\nMAKES: \n", TextOf("statsText"));
		Run("click GameManager.toggleCareerHighs");
		Assert.StartsWith("CAREER HIGHS\n\nMAKES: 0\n", TextOf("statsText"));
		Run("click GameManager.toggleCareerHighs");
		Assert.StartsWith("END GAME STATS", TextOf("statsText"));
		Run("click GameManager.toggleStats", "click GameManager.toggleCareerStats");
		Assert.Null(Tagged("statScreen"));
		Assert.StartsWith("CAREER STATS\n\nMAKES: 0\n", TextOf("careerStatsText"));
		Run("click GameManager.toggleCareerStats", "click GameManager.TwitterLink");
		Assert.Null(Tagged("careerStats"));
		Assert.Contains("open twitter://user?screen_name=examplegamestudio", Printed());
		Run("click GameManager.toggleOptions");
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(Tagged("optionsMenu"));
		Assert.NotNull(Tagged("optionsButton"));
		Assert.NotNull(Tagged("clockButton"));
	}

	[Fact]
	public void FlipAndTutorialAreRefusedWhileABallIsInPlayOrTheScoreIsPositive() {
		LaterLaunch();
		GameManager gameManager = Script<GameManager>();
		Shoot();
		Run("click GameManager.toggleOptions");
		// With a shot in the air, both buttons show their off sprites, and the clicks that follow
		// change neither the hoop nor the mode.
		Assert.Equal("flipRightButtonOff", SpriteOf("flipButton"));
		Assert.Equal("tutorialButtonOff", SpriteOf("tutorialButton"));
		Run("click GameManager.FlipHorizontally", "click GameManager.toggleTutorial");
		Assert.Equal(hoopSide.Left, gameManager.hoop);
		Assert.Equal(gameMode.Free, gameManager.mode);
		Run("click GameManager.toggleOptions", "enter hoopTriggerTop", "enter hoopTriggerBottom", "frames 20");
		Assert.Equal(0, gameManager.ballsActive);
		Run("click GameManager.toggleOptions");
		Assert.Equal("flipRightButton", SpriteOf("flipButton"));
		// Once the ball is done, flipping is allowed again, but the score of 1 still keeps the
		// tutorial button off.
		Assert.Equal("tutorialButtonOff", SpriteOf("tutorialButton"));
		Run("click GameManager.toggleTutorial");
		Assert.Equal(gameMode.Free, gameManager.mode);
	}

	[Fact]
	public void TheHelpSettingIsKeptAcrossAReload() {
		LaterLaunch();
		Run("click GameManager.toggleHelp");
		Reload();
		Run("frames 100");
		// After each reload, 100 frames pass the logo before the saved help setting shows in the
		// power meter.
		Assert.Null(Tagged("powerMeter"));
		Run("click GameManager.toggleOptions");
		Assert.Equal("helpButtonOff", SpriteOf("helpButton"));
		Run("click GameManager.toggleHelp", "click GameManager.toggleOptions");
		Reload();
		Run("frames 100");
		Assert.NotNull(Tagged("powerMeter"));
	}
}
