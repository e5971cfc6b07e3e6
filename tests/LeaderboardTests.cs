/*
 * Checks that best scores are kept as pending values and reported to leaderboards at the next
 * signed-in reload, and that only a timed game of 30 shots sets the accuracy best.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class LeaderboardTests : GameTest {
	/// <summary>
	/// Counts whole output lines equal to the text, allowing a trailing carriage return, so one
	/// report can be told apart from a repeated one.
	/// </summary>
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
		// An accuracy of 100 is reported as 100000; the second reload reports nothing, so the
		// pending value is cleared once it has been sent.
		Assert.Equal(1, Count(Printed(), "report 100000 to YOUR_ACCURACY_LEADERBOARD_ID"));
		Reload(true);
		Assert.Equal(0, Count(Printed(), "report 100000 to YOUR_ACCURACY_LEADERBOARD_ID"));
	}

	[Fact]
	public void OnlyAGameOfThirtyShotsSetsTheAccuracyBest() {
		LaterLaunch();
		TimedGame(2);
		TimedGame(29, 1, "click Scoreboard.gameOverRetry");
		// 29 makes out of 30 shots is about 96.667; the two-shot games before and after leave this
		// value in place.
		Assert.Equal(29f / 30 * 100, PlayerPrefs.GetFloat("PendingShotAccuracy"), 3);
		TimedGame(2, 0, "click Scoreboard.gameOverRetry");
		Assert.Equal(29f / 30 * 100, PlayerPrefs.GetFloat("TimedHighAccuracy"), 3);
		Printed();
		Reload(true);
		// 96.667 times 1000 is about 96666.7 and is reported as 96666, so the fraction is dropped
		// rather than rounded.
		Assert.Equal(1, Count(Printed(), "report 96666 to YOUR_ACCURACY_LEADERBOARD_ID"));
	}
}

public class StreakLeaderboardTests : GameTest {
	[Fact]
	public void AStreakBestSetSignedOutIsReportedOnceSignedInAndAchievementsAreSent() {
		LaterLaunch();
		for (int shot = 0; shot < 3; shot++)
			Basket();
		Miss();
		string printed = Printed();
		// Without a signed-in reload, the streak of three is still printed as a report and is also
		// kept as PendingHighStreak. A signed-in reload sends it again and resets it to 0.
		Assert.Contains("report 3 to YOUR_STREAK_LEADERBOARD_ID", printed);
		Assert.Contains("increment YOUR_STREAK_KING_ACHIEVEMENT_ID by 1", printed);
		Assert.DoesNotContain("YOUR_BASKETBALL_VETERAN_ACHIEVEMENT_ID", printed);
		Assert.Equal(3, PlayerPrefs.GetInt("PendingHighStreak"));
		TimedGame(2);
		Assert.Equal(2, PlayerPrefs.GetInt("PendingTimedHighScore"));
		Run("click Scoreboard.gameOverQuit");
		Reload(true);
		printed = Printed();
		Assert.Contains("report 3 to YOUR_STREAK_LEADERBOARD_ID", printed);
		Assert.Contains("report 2 to YOUR_TIMED_LEADERBOARD_ID", printed);
		Assert.Contains("unlock YOUR_ROOKIE_ACHIEVEMENT_ID", printed);
		Assert.Equal(0, PlayerPrefs.GetInt("PendingHighStreak"));
		Assert.Equal(0, PlayerPrefs.GetInt("PendingTimedHighScore"));
		Run("frames 100");
		Basket();
		Miss();
		Assert.Contains("increment YOUR_BASKETBALL_VETERAN_ACHIEVEMENT_ID by 1", Printed());
	}
}
