/*
 * Checks that pausing stops time and swaps the pause controls, that quitting a streak reloads into
 * a paused start with the score at 0, and that a pause holds the timed clock.
 */
using UnityEngine;
using Xunit;

public class PauseTests : GameTest {
	[Fact]
	public void PauseStopsTimeAndQuittingAStreakReloads() {
		LaterLaunch();
		Basket();
		Run("click Scoreboard.pauseGame");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(gameCondition.Paused, Script<GameManager>().condition);
		Assert.NotNull(Tagged("pauseText"));
		Assert.NotNull(Tagged("quitStreakButton"));
		Assert.Equal("ResumeButtonSprite", SpriteOf("pauseButton"));
		Run("click Scoreboard.pauseGame");
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(Tagged("pauseText"));
		Assert.Null(Tagged("quitStreakButton"));
		Assert.Equal("PauseButtonSprite", SpriteOf("pauseButton"));
		Run("click Scoreboard.pauseGame", "click Scoreboard.QuitStreakMode", "frames 1");
		Assert.Equal(1f, Time.timeScale);
		// Time runs again after the quit, but the condition is Paused, as it is after a fresh
		// launch.
		Assert.Equal(gameCondition.Paused, Script<GameManager>().condition);
		Assert.Equal("0", TextOf("score"));
	}

	[Fact]
	public void PausingATimedGameHoldsTheClockAndShowsTheClockButton() {
		LaterLaunch();
		Run("click Scoreboard.OnTimedModeClicked");
		Basket();
		Run("click Scoreboard.pauseGame");
		string clock = TextOf("clock");
		Run("frames 100");
		// 100 paused frames leave the clock text unchanged; ten unpaused frames move it on.
		Assert.Equal(clock, TextOf("clock"));
		Assert.NotNull(Tagged("clockButton"));
		Run("click Scoreboard.pauseGame", "frames 10");
		Assert.NotEqual(clock, TextOf("clock"));
		Assert.Null(Tagged("clockButton"));
	}
}
