/*
 * Drives touch drags to check a shot: where the ball starts, its speed, slope and spin, the
 * release feedback text and meter colour, the aim arrow's colour and its clamps, the mirrored shot
 * at the right hoop, and the apex log. The reference good shot drags from (540,1000) to (700,800)
 * and releases 15 frames later.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShootingTests : GameTest {
	static Color MeterColor() {
		return Tagged("powerMeterColor").GetComponent<Renderer>().material.color;
	}

	static Renderer Arrow() {
		return Tagged("Player").transform.GetChild(0).GetChild(0).GetComponent<Renderer>();
	}

	[Fact]
	public void AReleaseAtTheTopOfTheJumpFiresAGoodShotTowardTheHoop() {
		Launch();
		Shoot();
		Assert.Equal("GOOD RELEASE!", TextOf("tutorialText"));
		Assert.Equal("GOOD RELEASE!", Script<Scoreboard>().tutorialTextFlip.text);
		Assert.Equal(Color.green, MeterColor());
		Assert.Equal(Color.green, Arrow().material.color);
		PlayerController player = Script<PlayerController>();
		GameObject ball = Balls().Single();
		// The ball starts 0.35 to the left of the player, who stands at x 2, and at the player's
		// release height.
		Assert.Equal(2 - 0.35f, ball.transform.position.x, 3);
		Assert.Equal(player.shotReleaseHeight, ball.transform.position.y, 3);
		Assert.True(player.shotPowerPercentage > 0.98f);
		Vector2 velocity = ball.GetComponent<Rigidbody2D>().velocity;
		// The drag moves 160 in x and 200 in y, a ratio of 1.25, which matches the slope of -1.25
		// and the 51.34 degrees used in the speed check.
		Assert.Equal(-1.25f, velocity.y / velocity.x, 2);
		// The expected speed works out to (419 + 8.242) × 0.02, which is about 8.54.
		Assert.Equal((419 + (51.34f - 45) / 10 * 13) * 0.02f, velocity.magnitude, 1);
		Assert.Equal(-2.5f, ball.GetComponent<Rigidbody2D>().angularVelocity);
	}

	[Fact]
	public void InStreakModeTheBallComesBackOnlyWhenTheShotIsDead() {
		LaterLaunch();
		Shoot();
		Run("frames 20");
		Shoot();
		Assert.Single(Balls());
		Run("hit Ground 3", "frames 20");
		Shoot();
		Assert.Equal(2, Balls().Length);
	}

	[Fact]
	public void FeedbackFollowsTheAngleAndTheTimingOfTheRelease() {
		Launch();
		(int hold, int x, int y, string feedback)[] shots = {
			(15, 800, 900, "TOO LOW..\nTRY AIMING HIGHER"),
			(15, 740, 820, "SLIGHTLY LOW..\nTRY AIMING HIGHER"),
			(12, 700, 800, "SLIGHTLY EARLY..\nTRY RELEASING A BIT LATER"),
			(10, 700, 800, "TOO EARLY..\nTRY RELEASING LATER"),
			(40, 700, 800, "TOO LATE..\nTRY RELEASING SOONER"),
			(15, 670, 800, "SLIGHTLY HIGH..\nTRY AIMING LOWER"),
			(15, 600, 800, "TOO HIGH..\nTRY AIMING LOWER"),
		};
		// Each shot changes the hold or the end of the drag from the good shot. Shorter holds read
		// as early, and 40 frames reads as late with a red meter. Drag ends further right read as
		// low, and further left as high.
		foreach (var shot in shots) {
			Shoot(shot.hold, shot.x, shot.y);
			Assert.Equal(shot.feedback, TextOf("tutorialText"));
			if (shot.hold == 40)
				Assert.Equal(Color.red, MeterColor());
			Run("frames 30");
		}
		int fired = Balls().Length;
		// A touch that starts at y 200 and drags to (700,100) fires no ball.
		Run("down 540 200", "frames 1", "move 700 100", "frames 15", "up", "frames 1");
		Assert.Equal(fired, Balls().Length);
	}

	[Fact]
	public void OnTheRightHoopTheShotIsMirrored() {
		PlayerPrefs.SetString("flipSide", "right");
		Launch();
		Shoot(15, 380, 800);
		Assert.Equal("GOOD RELEASE!", TextOf("tutorialText"));
		GameObject ball = Balls().Single();
		// The drag to x 380 mirrors 700 about the 540 touch point; with the player at x -2, the
		// ball starts 0.35 to its right, and the slope and spin change sign.
		Assert.Equal(-2 + 0.35f, ball.transform.position.x, 3);
		Vector2 velocity = ball.GetComponent<Rigidbody2D>().velocity;
		Assert.True(velocity.x > 0);
		Assert.Equal(1.25f, velocity.y / velocity.x, 2);
		Assert.Equal(2.5f, ball.GetComponent<Rigidbody2D>().angularVelocity);
	}

	[Fact]
	public void TheArrowAndTheMeterFollowTheDrag() {
		Launch();
		Run("down 540 1000", "frames 1", "move 700 800", "frames 5");
		Transform angle = Tagged("Player").transform.GetChild(0);
		// 321.34 is 360 minus 38.66, the angle whose tangent is 160/200.
		Assert.Equal(321.34f, angle.eulerAngles.z, 1);
		Assert.True(Arrow().enabled);
		Assert.Equal(Color.green, Arrow().material.color);
		// The meter is yellow 5 frames into the hold, green at 14 and red at 18; its height scale
		// is shotPowerDisplay divided by 100.
		Assert.Equal(Color.yellow, MeterColor());
		Assert.Equal(Script<PlayerController>().shotPowerDisplay / 100, Tagged("powerMeterColor").transform.localScale.y);
		Assert.True(Script<AngleGraphic>().GetComponent<Renderer>().enabled);
		Run("frames 9");
		Assert.Equal(Color.green, MeterColor());
		Run("frames 4");
		Assert.Equal(Color.red, MeterColor());
	}

	[Fact]
	public void TheArrowColourMarksTheAngleAndHidesAtTheClamps() {
		Launch();
		Run("down 540 1000", "frames 1", "move 700 800", "frames 2");
		(int x, int y, Color? colour)[] drags = {
			(740, 820, Color.yellow), (800, 900, Color.red), (670, 800, Color.yellow), (600, 800, Color.red),
			(400, 1100, null), (400, 900, null), (700, 1100, null),
		};
		foreach (var drag in drags) {
			Run("move " + drag.x + " " + drag.y, "frames 1");
			// Drags slightly off the good angle turn the arrow yellow and drags further off turn
			// it red; the last three reach the clamps and hide the arrow.
			Assert.Equal(drag.colour == null, !Arrow().enabled);
			if (drag.colour != null)
				Assert.Equal(drag.colour, Arrow().material.color);
		}
	}

	[Fact]
	public void WithHelpOffTheArrowStaysHiddenOutsideTheTutorial() {
		PlayerPrefs.SetInt("helpToggle", 0);
		LaterLaunch();
		Run("down 540 1000", "frames 1", "move 700 800", "frames 5");
		Assert.False(Arrow().enabled);
		Assert.False(Script<AngleGraphic>().GetComponent<Renderer>().enabled);
		Assert.Null(Tagged("powerMeter"));
	}

	[Fact]
	public void TheApexEventLogsEachNewHighestHandHeight() {
		Launch();
		Run("down 540 1000", "frames 1", "move 700 800", "frames 5", "click PlayerController.getShotApex", "frames 9", "click PlayerController.getShotApex", "frames 8", "click PlayerController.getShotApex");
		string[] apexes = Printed().Split('\n').Where(l => l.StartsWith("APEX:")).ToArray();
		// Of the three apex clicks, at 5, 14 and 22 frames into the hold, only two log a new
		// highest height, the second at about 3.044.
		Assert.Equal(2, apexes.Length);
		Assert.Equal(3.044f, float.Parse(apexes[1].Substring(5).Trim(), System.Globalization.CultureInfo.InvariantCulture), 2);
	}
}
