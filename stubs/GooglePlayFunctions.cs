// Stand-in for the Google Play Games sign-in, leaderboard and achievement service. It starts signed
// in when BASKETBALLTIME_SIGNED_IN is 1, else signed out (a test may set signedIn); each call prints
// what it was asked.
using System;
using UnityEngine;

public class GooglePlayFunctions : MonoBehaviour {
	public bool signedIn = Environment.GetEnvironmentVariable("BASKETBALLTIME_SIGNED_IN") == "1";

	public void ReportHighScore(int score, string leaderboard) {
		Console.WriteLine("report " + score + " to " + leaderboard);
	}

	public void UnlockAchievement(string achievement) {
		Console.WriteLine("unlock " + achievement);
	}

	public void IncrementAchievement(string achievement, int steps) {
		Console.WriteLine("increment " + achievement + " by " + steps);
	}
}
