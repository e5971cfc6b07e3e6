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
