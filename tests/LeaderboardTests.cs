using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class LeaderboardTests : GameTest {
	static int Count(string printed, string line) {
		return Regex.Matches(printed, "^" + Regex.Escape(line) + "\\r?$", RegexOptions.Multiline).Count;
	}

	[Fact]
	public void AccuracyBestSetSignedOutIsReportedAtTheNextSignedInLaunchOnly() {
		LaterLaunch();
		Run("click Scoreboard.OnTimedModeClicked");
		for (int shot = 0; shot < 30; shot++)
			Basket();
		Run("frames 3200");
		Assert.Equal(100f, PlayerPrefs.GetFloat("PendingShotAccuracy"));
		Printed();
		Reload(true);
		Assert.Equal(1, Count(Printed(), "report 100000 to YOUR_ACCURACY_LEADERBOARD_ID"));
		Reload(true);
		Assert.Equal(0, Count(Printed(), "report 100000 to YOUR_ACCURACY_LEADERBOARD_ID"));
	}
}
