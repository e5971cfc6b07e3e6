/*
 * Drives streak scoring through baskets and misses and checks the labels, buttons, saved
 * preferences and printed output that follow. A streak grows with each basket and is settled on
 * the next miss. Settling commits the pending cash, the best streak and the running averages. The
 * second test seeds earlier records to check that a shorter streak leaves the best alone and that
 * the average folds in the new streak.
 */
using UnityEngine;
using Xunit;

public class StreakTests : GameTest {
	[Fact]
	public void BasketsRaiseTheStreakAndAMissSettlesIt() {
		LaterLaunch();
		GameManager gameManager = Script<GameManager>();
		Basket();
		Assert.Equal("1", TextOf("score"));
		Assert.Equal("NEW HIGH STREAK!", TextOf("scoreText"));
		Assert.Equal("hide_buttons", gameManager.UIButtons.state);
		Assert.NotNull(Tagged("pauseButton"));
		for (int shot = 0; shot < 4; shot++)
			Basket();
		Assert.Equal("CASH: $0 + 1", TextOf("cashAmount"));
		// Reads off the output so far, so that the next call returns only what the miss prints.
		Printed();
		Miss();
		string printed = Printed();
		Assert.Equal("0", TextOf("score"));
		Assert.Equal("BEST: 5", TextOf("HighScore"));
		Assert.Equal(5, PlayerPrefs.GetInt("HighStreak"));
		Assert.Equal(1, PlayerPrefs.GetInt("CashAmount"));
		Assert.Contains("play coinSFX", printed);
		Assert.Equal("CASH: $1", TextOf("cashAmount"));
		Assert.Contains("report 5 to YOUR_STREAK_LEADERBOARD_ID", printed);
		Assert.Contains("unlock YOUR_THREE_IN_A_ROW_ACHIEVEMENT_ID", printed);
		Assert.Equal("reveal_buttons", gameManager.UIButtons.state);
		Assert.Equal("reveal_buttons", gameManager.socialButtons.state);
		Assert.Null(Tagged("pauseButton"));
		Assert.Equal(1, PlayerPrefs.GetInt("totalStreaks"));
		Assert.Equal(5f, PlayerPrefs.GetFloat("avgStreak"));
		// Five makes in six shots gives 5/6, about 0.8333, compared to four decimal places.
		Assert.Equal(5f / 6, PlayerPrefs.GetFloat("avgAccuracy"), 4);
	}

	[Fact]
	public void AStreakPaysPerFiveBasketsAndKeepsTheBestAndTheAverage() {
		PlayerPrefs.SetInt("HighStreak", 10);
		PlayerPrefs.SetInt("totalStreaks", 2);
		PlayerPrefs.SetFloat("avgStreak", 4);
		LaterLaunch();
		for (int shot = 0; shot < 6; shot++)
			Basket();
		Assert.Equal("STREAK", TextOf("scoreText"));
		Miss();
		Assert.Equal(10, PlayerPrefs.GetInt("HighStreak"));
		Assert.Equal(1, PlayerPrefs.GetInt("CashAmount"));
		// With two earlier streaks averaging 4, the six-basket streak gives (8 + 6) / 3, about
		// 4.667.
		Assert.Equal((4f * 2 + 6) / 3, PlayerPrefs.GetFloat("avgStreak"), 4);
		for (int shot = 0; shot < 11; shot++)
			Basket();
		Assert.Equal("NEW HIGH STREAK!", TextOf("scoreText"));
		Assert.Contains("play beepSFX", Printed());
		Miss();
		Assert.Equal(11, PlayerPrefs.GetInt("HighStreak"));
		Assert.Equal(11, PlayerPrefs.GetInt("PendingHighStreak"));
		// One dollar came from the six-streak, and 11 / 5 adds two more, giving 3.
		Assert.Equal(3, PlayerPrefs.GetInt("CashAmount"));
		Assert.Equal(3, PlayerPrefs.GetInt("totalCashEarned"));
	}
}
