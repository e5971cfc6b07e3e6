// Stand-in for the rewarded-video ad service: an ad is always ready, and showing one marks it as
// watched to the end. No ad is shown.
using System;
using UnityEngine;

public class Ads : MonoBehaviour {
	public bool adWatched;

	public bool adsReady() {
		return true;
	}

	public void ShowAd() {
		Console.WriteLine("ad shown");
		adWatched = true;
	}
}
