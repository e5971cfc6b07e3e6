/*
 * Checks the cash paid by the rewarded ad after a timed game, how often that offer comes back, and
 * item unlocks paid from the saved CashAmount.
 */
using UnityEngine;
using Xunit;

public class CashTests : GameTest {
	[Fact]
	public void WatchingTheAdAfterATimedGamePaysFiveOnce() {
		PlayerPrefs.SetInt("CashAmount", 2);
		LaterLaunch();
		TimedGame(1);
		Assert.NotNull(Tagged("earnCashButton"));
		string sprite = SpriteOf("earnCashButton");
		Run("frames 25");
		// The offer button's sprite changes within 25 frames, so the button is animated.
		Assert.NotEqual(sprite, SpriteOf("earnCashButton"));
		Run("click Scoreboard.showAd", "frames 1");
		// The saved 2 plus the reward of 5 gives 7, and the unchanged 7 after 100 more frames
		// shows it is paid only once.
		Assert.Equal(7, PlayerPrefs.GetInt("CashAmount"));
		Assert.Equal("CASH + $5 EARNED", TextOf("gameOverCash"));
		Assert.Null(Tagged("earnCashButton"));
		Run("frames 100");
		Assert.Equal(7, PlayerPrefs.GetInt("CashAmount"));
		Assert.Equal("CASH: $7", TextOf("cashAmount"));
	}

	[Fact]
	public void TheAdOfferReturnsOnTheThirdGameAfterAWatchedAd() {
		LaterLaunch();
		TimedGame(1);
		Run("click Scoreboard.showAd", "frames 1");
		foreach (bool offered in new[] { false, false, true }) {
			TimedGame(1, 0, "click Scoreboard.gameOverRetry");
			// After a watched ad, the offer is skipped on the next two games and comes back on the
			// third.
			Assert.Equal(offered, Tagged("earnCashButton") != null);
		}
	}

	[Fact]
	public void UnlockingAnItemSpendsCashOnlyWhenItCovers() {
		PlayerPrefs.SetInt("CashAmount", 10);
		LaterLaunch();
		Run("click Scoreboard.unlockItem 3");
		string printed = Printed();
		Assert.Contains("True", printed);
		Assert.Contains("play manyCoinsSFX", printed);
		Assert.Contains("unlock YOUR_BUYING_POWER_ACHIEVEMENT_ID", printed);
		// The argument works as the price: 10 minus 3 leaves 7, while 8 is more than 7, so that
		// unlock prints False and spends nothing.
		Assert.Equal(7, PlayerPrefs.GetInt("CashAmount"));
		Assert.Equal("CASH: $7", TextOf("cashAmount"));
		Assert.Equal("CASH: $7", Script<ObjectSpawn>().menuCashText.text);
		Run("click Scoreboard.unlockItem 8");
		printed = Printed();
		Assert.Contains("False", printed);
		Assert.DoesNotContain("play manyCoinsSFX", printed);
		Assert.Equal(7, PlayerPrefs.GetInt("CashAmount"));
		Assert.Equal("CASH: $7", TextOf("cashAmount"));
	}
}
