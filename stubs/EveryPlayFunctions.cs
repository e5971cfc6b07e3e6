// Stand-in for the gameplay recording and sharing service: recording is supported, the recorder's
// state is kept, and each call prints what it was asked. Nothing is recorded or uploaded.
using System;
using UnityEngine;

public class EveryPlayFunctions : MonoBehaviour {
	bool recording, paused;

	public bool IsRecordingSupported() {
		return true;
	}

	public bool IsRecording() {
		return recording;
	}

	public bool IsPaused() {
		return paused;
	}

	public void StartRecording() {
		Console.WriteLine("recording started");
		recording = true;
		paused = false;
	}

	public void StopRecording() {
		Console.WriteLine("recording stopped");
		recording = paused = false;
	}

	public void PauseRecording() {
		Console.WriteLine("recording paused");
		paused = true;
	}

	public void ResumeRecording() {
		Console.WriteLine("recording resumed");
		paused = false;
	}

	public void TakeThumbnail() {
		Console.WriteLine("thumbnail taken");
	}

	public void SetMetadata(string key, object value) {
		Console.WriteLine("metadata " + key + " = " + value);
	}

	public void ShareVideo() {
		Console.WriteLine("video shared");
	}
}
