/*
 * Plays timed games through the scripted input helpers and checks the clock, score labels, sounds,
 * mode changes and saved records. A game switches the mode to Timed with a 60.0 clock. Running the
 * clock out returns the mode to Free, saves the score and shows a game-over panel some frames
 * later. The second test covers bonus points from fire and from a basket after the buzzer. The
 * third checks career highs marked with a star and cash paid per ten points.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class TimedTests : GameTest {
	/// <summary>
	/// Advances one frame at a time until the clock text equals the given string, failing after
	/// 4000 frames. The string must appear exactly, so a clock that skips past it fails the test.
	/// </summary>
	void RunUntilClock(string shown) {
		for (int frame = 0; TextOf("clock") != shown; frame++) {
			Assert.True(frame < 4000, "the clock never shows " + shown);
			Run("frames 1");
		}
	}

	[Fact]
	public void ATimedGameRunsOutTheClockThenSavesAndEnds() {
		PlayerPrefs.SetInt("TimedHighScore", 2);
		LaterLaunch();
		Run("click Scoreboard.OnTimedModeClicked", "frames 50");
		Assert.Equal(gameMode.Timed, Script<GameManager>().mode);
		Assert.Equal("60.0", TextOf("clock"));
		Assert.Equal("SCORE", TextOf("scoreText"));
		Assert.Null(Tagged("clockButton"));
		Assert.NotNull(Tagged("pauseButton"));
		Assert.Contains("play bgMusicTimed", Printed());
		for (int shot = 0; shot < 3; shot++)
			Basket();
		Miss();
		Assert.Equal("3", TextOf("score"));
		// Three makes in four shots is 75.0%, and a score of 3 beats the seeded best of 2.
		Assert.Equal("75.0%", TextOf("shotAccuracy"));
		Assert.Equal("NEW HIGH SCORE!", TextOf("scoreText"));
		RunUntilClock("9.9");
		Assert.Equal(Color.red, Tagged("clock").GetComponent<UnityEngine.UI.Text>().color);
		RunUntilClock("0.0");
		// Counts the countdown sounds printed since the music check, which the test expects to be
		// ten.
		Assert.Equal(10, Regex.Matches(Printed(), "play countdownSFX").Count);
		Run("frames 3");
		Assert.Contains("play buzzerSFX", Printed());
		Assert.Equal(gameMode.Free, Script<GameManager>().mode);
		// The panel is still absent three frames after the buzzer and is checked again after 50
		// more frames.
		Assert.Null(Tagged("gameOverPanel"));
		Run("frames 50");
		Assert.Equal("SCORE: 3", TextOf("gameOverScore"));
		Assert.Equal("BEST: 3", TextOf("gameOverHighScore"));
		Assert.Equal(3, PlayerPrefs.GetInt("TimedHighScore"));
		Assert.Equal(1, PlayerPrefs.GetInt("CareerGamesPlayed"));
		Run("click Scoreboard.gameOverRetry", "frames 1");
		Assert.Null(Tagged("gameOverPanel"));
		Assert.Equal(gameMode.Timed, Script<GameManager>().mode);
		Assert.Equal("60.0", TextOf("clock"));
		Assert.Equal("0", TextOf("score"));
		Run("click Scoreboard.gameOverQuit", "frames 1");
		Assert.Equal(gameMode.Free, Script<GameManager>().mode);
		Assert.Equal("STREAK", TextOf("scoreText"));
	}

	[Fact]
	public void FireAndTheBuzzerChangeThePointsAndTheSaveWaitsForBallsInPlay() {
		LaterLaunch();
		Run("click Scoreboard.OnTimedModeClicked");
		for (int shot = 0; shot < 3; shot++)
			Basket();
		Assert.Equal("3", TextOf("score"));
		Assert.Equal("ON FIRE! +2", TextOf("announcer"));
		Assert.Contains("play fireSFX", Printed());
		Shoot();
		Run("frames 1");
		Assert.True(Balls()[Balls().Length - 1].transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal("fire", Balls()[Balls().Length - 1].transform.GetChild(0).GetComponent<Renderer>().sortingLayerName);
		Assert.Equal("fire", Balls()[Balls().Length - 1].transform.GetChild(1).GetComponent<Renderer>().sortingLayerName);
		Run("enter hoopTriggerTop", "enter hoopTriggerBottom", "frames 20");
		Assert.Equal("5", TextOf("score"));
		RunUntilClock("0.5");
		Shoot();
		RunUntilClock("0.0");
		Run("frames 10");
		// With a ball still in flight when the clock reaches zero, time runs at half speed and the
		// mode stays Timed until that ball is settled.
		Assert.Equal(0.5f, Time.timeScale);
		Assert.Equal(gameMode.Timed, Script<GameManager>().mode);
		Run("enter hoopTriggerTop", "enter hoopTriggerBottom");
		// The late basket adds 3 to the 5 already scored, giving 8.
		Assert.Equal("8", TextOf("score"));
		Assert.Equal("AT THE BUZZER! +3", TextOf("announcer"));
		Run("frames 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(gameMode.Free, Script<GameManager>().mode);
		Assert.Equal(8, PlayerPrefs.GetInt("TimedHighScore"));
		Run("frames 50");
		Assert.Equal(1, PlayerPrefs.GetInt("totalBuzzerBeaters"));
		Run("click Scoreboard.gameOverRetry");
		Miss();
		RunUntilClock("0.2");
		Shoot();
		Run("enter hoopTriggerTop", "enter hoopTriggerBottom");
		Assert.Equal("0", TextOf("score"));
	}

	[Fact]
	public void TheGameSavesCareerHighsWithAStarAndPaysPerTenPoints() {
		PlayerPrefs.SetInt("CashAmount", 4);
		LaterLaunch();
		TimedGame(7, 1);
		Assert.Equal("CASH + $1", TextOf("gameOverCash"));
		Assert.Equal(5, PlayerPrefs.GetInt("CashAmount"));
		Assert.Equal("CASH: $5", TextOf("cashAmount"));
		Assert.Equal(7f, PlayerPrefs.GetFloat("highShotsMade"));
		// An average of 11 after one game means that game scored 11, and 11 / 10 pays one dollar
		// on top of the seeded 4.
		Assert.Equal(11f, PlayerPrefs.GetFloat("avgTimedScore"));
		Run("click GameManager.toggleStats");
		Assert.Contains("MAKES: 7  *\nMISSES: 1  *\n", TextOf("statsText"));
		Assert.Contains("ACCURACY: 87.5%\n", TextOf("statsText"));
		Assert.NotNull(Tagged("careerHighsFootNote"));
		Run("click GameManager.toggleStats");
		TimedGame(2, 0, "click Scoreboard.gameOverRetry");
		Run("click GameManager.toggleStats");
		// The second game's 2 makes and 0 misses set no career high, so no stars appear.
		Assert.Contains("MAKES: 2\nMISSES: 0\n", TextOf("statsText"));
		Assert.Contains("ACCURACY: 100.0%\n", TextOf("statsText"));
		// Averaging the two games gives (11 + 2) / 2 = 6.5.
		Assert.Equal(6.5f, PlayerPrefs.GetFloat("avgTimedScore"));
	}
}
