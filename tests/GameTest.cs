using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test: cleared PlayerPrefs in a file of the tests' own, a fresh engine, and the printed
// output captured. The game is driven only through the example host's commands.
public abstract class GameTest : IDisposable {
	static readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new StringWriter();

	static GameTest() {
		Environment.SetEnvironmentVariable("BASKETBALLTIME_PREFS", Path.Combine(Path.GetTempPath(), "basketballtime-tests", "playerprefs"));
	}

	protected GameTest() {
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Console.SetOut(output);
	}

	public void Dispose() {
		Console.SetOut(console);
	}

	protected void Launch() {
		Host.Start();
		Run("frames 1");
	}

	// A launch after the tutorial, with what exitTutorial saves, past the logo's two seconds.
	protected void LaterLaunch() {
		PlayerPrefs.SetInt("TutorialComplete", 1);
		PlayerPrefs.SetString("sfxVolume", "true");
		Launch();
		Run("frames 100");
	}

	// Touch, drag and hold; the shot leaves on letting go after the given number of frames (15
	// reaches the top of the jump, with a good angle).
	protected void Shoot(int holdFrames = 15, int dragX = 700, int dragY = 800) {
		Run("down 540 1000", "frames 1", "move " + dragX + " " + dragY, "frames " + holdFrames, "up", "frames 1");
	}

	// A shot that goes in, or one off the rim to the ground; both wait for the player to land.
	protected void Basket() {
		Shoot();
		Run("enter hoopTriggerTop", "enter hoopTriggerBottom", "frames 20");
	}

	protected void Miss() {
		Shoot();
		Run("hit frontRim 3", "hit Ground 3", "frames 20");
	}

	// A timed game from its button: baskets, then misses, then the clock runs out and the game is
	// saved.
	protected void TimedGame(int baskets, int misses = 0, string start = "click Scoreboard.OnTimedModeClicked") {
		Run(start);
		for (int shot = 0; shot < baskets + misses; shot++)
			if (shot < baskets)
				Basket();
			else
				Miss();
		Run("frames 3100");
	}

	protected static GameObject[] Balls() {
		return GameObject.FindGameObjectsWithTag("Basketball");
	}

	protected void Reload(bool signedIn = false) {
		UnityEngine.SceneManagement.SceneManager.LoadScene("basketballtime");
		Script<GooglePlayFunctions>().signedIn = signedIn;
		Run("frames 1");
	}

	protected string Printed() {
		string printed = output.ToString();
		output.GetStringBuilder().Clear();
		return printed;
	}

	protected void Run(params string[] commands) {
		foreach (string command in commands)
			Host.Run(command);
	}

	protected static GameObject Tagged(string tag) {
		return GameObject.FindWithTag(tag);
	}

	protected static string TextOf(string tag) {
		return Tagged(tag).GetComponent<Text>().text;
	}

	protected static string SpriteOf(string tag) {
		return Tagged(tag).GetComponent<Image>().overrideSprite.name;
	}

	protected static T Script<T>() where T : Component {
		return (T)UnityEngine.Object.FindObjectOfType(typeof(T));
	}
}
