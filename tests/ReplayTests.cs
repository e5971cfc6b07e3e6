/*
 * Checks replay recording. With the record option on, play is recorded, paused along with the
 * game, and stopped at the end of a streak with score and mode metadata. With it off, sharing
 * opens a panel that can turn recording on.
 */
using UnityEngine;
using Xunit;

public class ReplayTests : GameTest {
	[Fact]
	public void WithRecordingOnPlayIsRecordedAndTheReplayShared() {
		LaterLaunch();
		GameManager gameManager = Script<GameManager>();
		Run("click GameManager.toggleOptions", "click GameManager.toggleRecord");
		Assert.Equal("true", PlayerPrefs.GetString("recordToggle"));
		Assert.Equal("recordButtonOn", SpriteOf("recordButton"));
		Assert.Equal("gameOverShareVideoButtonOn", gameManager.gameOverShareVideoImage.overrideSprite.name);
		Run("click GameManager.toggleOptions");
		Basket();
		Assert.True(Script<EveryPlayFunctions>().IsRecording());
		Run("click Scoreboard.pauseGame");
		Assert.True(Script<EveryPlayFunctions>().IsPaused());
		Run("click Scoreboard.pauseGame");
		Assert.False(Script<EveryPlayFunctions>().IsPaused());
		Printed();
		Miss();
		string printed = Printed();
		// The miss ends a streak of one, so the recording stops with a score and high score of 1
		// in streak mode.
		Assert.Contains("recording stopped\nmetadata score = 1\nmetadata high_score = 1\nmetadata mode = Streak Mode\n", printed);
		Assert.False(Script<EveryPlayFunctions>().IsRecording());
		string sprite = SpriteOf("shareVideoButton");
		Run("frames 25");
		// The share button's sprite changes within 25 frames, so the button is animated.
		Assert.NotEqual(sprite, SpriteOf("shareVideoButton"));
		Run("click Scoreboard.ShareReplay");
		Assert.Contains("video shared", Printed());
		TimedGame(1);
		printed = Printed();
		Assert.Contains("recording started", printed);
		Assert.Contains("thumbnail taken", printed);
		Assert.Contains("metadata mode = Timed Mode", printed);
	}

	[Fact]
	public void WithRecordingOffShareOffersTheReplayPanel() {
		LaterLaunch();
		GameManager gameManager = Script<GameManager>();
		Basket();
		Assert.False(Script<EveryPlayFunctions>().IsRecording());
		Miss();
		Assert.Null(Tagged("shareVideoButton"));
		Run("click Scoreboard.ShareReplay");
		Assert.NotNull(Tagged("replayPanel"));
		Run("click Scoreboard.ShareReplayOff");
		Assert.Null(Tagged("replayPanel"));
		Run("click Scoreboard.ShareReplay", "click Scoreboard.ShareReplayOn");
		Assert.Null(Tagged("replayPanel"));
		Assert.Equal("true", PlayerPrefs.GetString("recordToggle"));
		// Turning recording on from the panel saves recordToggle as "true" and marks the game-over
		// share image as uploaded.
		Assert.Equal("gameOverUploadComplete", gameManager.gameOverShareVideoImage.overrideSprite.name);
		TimedGame(1);
		// The first touch of the retried game starts recording.
		Run("click Scoreboard.gameOverRetry", "down 540 1000", "frames 1");
		Assert.True(Script<EveryPlayFunctions>().IsRecording());
	}
}
