/*
 * Drives shots through trigger enters and collider hits to check how the order of a ball's
 * contacts decides the score, the net animation, the sounds, air balls and the named-ball
 * achievements. It also checks how a spent ball fades and is removed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BallTests : GameTest {
	/// <summary>
	/// Reads the net Animator's current state name, which is set by the contacts of the last shot.
	/// </summary>
	static string Net() {
		return Tagged("net").GetComponent<Animator>().state;
	}

	[Fact]
	public void ASwishScoresThenTheBallFadesAndGoes() {
		LaterLaunch();
		Shoot();
		Run("frames 1");
		GameManager gameManager = Script<GameManager>();
		Assert.Equal(1, gameManager.ballsActive);
		Printed();
		// Top then bottom with no rim or board hit counts as a swish: the score becomes 1 and the
		// ball stops counting as active.
		Run("enter hoopTriggerTop", "enter hoopTriggerBottom");
		Assert.Contains("play swishSFX", Printed());
		Assert.Equal("netBottom", Net());
		Assert.Equal("1", TextOf("score"));
		Assert.Equal(0, gameManager.ballsActive);
		Renderer ball = Balls().Single().GetComponent<Renderer>();
		// The ball stays opaque for 100 frames, is about half faded 25 frames later, and is gone
		// after 25 more, which is why the shots below wait 150 frames between them.
		Run("frames 100");
		Assert.Equal(1, ball.material.color.a);
		Run("frames 25");
		Assert.Equal(0.5f, ball.material.color.a, 1);
		Run("frames 25");
		Assert.Empty(Balls());
	}

	[Fact]
	public void ContactsDecideBankShotsMissesAirBallsAndTrickShots() {
		PlayerPrefs.SetInt("HighStreak", 9);
		LaterLaunch();
		Shoot();
		Run("hit backBoard 3", "enter hoopTriggerTop", "enter hoopTriggerBack");
		string printed = Printed();
		Assert.Contains("play backboardSFX", printed);
		Assert.Contains("play netSFX", printed);
		Assert.DoesNotContain("play swishSFX", printed);
		Assert.Equal("netSwish", Net());
		Run("frames 150");
		Shoot();
		// Bottom is entered before top here, yet the later top entry, back-rim hit and front exit
		// still score, taking the score to 2.
		Run("enter hoopTriggerBottom", "enter hoopTriggerTop", "hit backRim 3", "enter hoopTriggerFront");
		Assert.Equal("netFront", Net());
		Assert.Contains("play backRimSFX", Printed());
		Assert.Equal("2", TextOf("score"));
		Run("frames 150");
		Shoot();
		// Rim then ground is a miss that resets the score; because the rim was touched it is not
		// counted as an air ball.
		Run("hit frontRim 3", "hit Ground 6");
		printed = Printed();
		Assert.Contains("play frontRimSFX", printed);
		Assert.Contains("play bounceMedSFX", printed);
		Assert.Equal(0, PlayerPrefs.GetInt("totalAirBalls"));
		Assert.Equal("0", TextOf("score"));
		Run("frames 150");
		Shoot();
		// Touching the ground first makes this an air ball; the make that follows plays the swish
		// and unlocks the bounce achievement but adds nothing to the score.
		Run("hit Ground 8", "enter hoopTriggerTop", "enter hoopTriggerBottom");
		printed = Printed();
		Assert.Contains("play bounceHighSFX", printed);
		Assert.Equal(1, PlayerPrefs.GetInt("totalAirBalls"));
		Assert.Contains("play swishSFX", printed);
		Assert.Contains("unlock YOUR_LUCKY_BOUNCE_ACHIEVEMENT_ID", printed);
		Assert.Equal("0", TextOf("score"));
		Assert.Equal(0, Script<GameManager>().ballsActive);
	}

	[Fact]
	public void ZombieAndPresentBasketsAreCountedForTheirAchievements() {
		LaterLaunch();
		// With signedIn set, the increments are printed; the two present baskets arrive as a
		// single increment by 2.
		Script<GooglePlayFunctions>().signedIn = true;
		foreach (string name in new[] { "Zombie_Head(Clone)", "Present(Clone)", "Present(Clone)" }) {
			Shoot();
			Run("frames 1");
			Balls().Last().name = name;
			Run("enter hoopTriggerTop", "enter hoopTriggerBottom", "frames 150");
		}
		Miss();
		string printed = Printed();
		Assert.Contains("increment YOUR_HEAD_SHOT_ACHIEVEMENT_ID by 1", printed);
		Assert.Contains("increment YOUR_HO_HO_HO_ACHIEVEMENT_ID by 2", printed);
	}
}
