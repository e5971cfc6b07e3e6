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
		Assert.Equal(5.689f / 1080 * 1920, Camera.main.orthographicSize);
	}
}
