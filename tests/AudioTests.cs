/*
 * Checks how the music and sound toggles set the AudioControl volumes, and that the choices are
 * saved as "true" and "false" strings and restored after a scene reload. The city loop is heard
 * only while music is off, sound effects are on and the background is the city park. Switching
 * game mode changes the music track.
 */
using UnityEngine;
using Xunit;

public class AudioTests : GameTest {
	[Fact]
	public void MusicAndSoundToggleVolumesAndAreKeptAcrossAReload() {
		LaterLaunch();
		AudioControl audio = Script<AudioControl>();
		// After LaterLaunch, music plays at 0.1 and the city loop is silent; turning music off
		// brings the city loop up to 0.1.
		Assert.Equal(0.1f, audio.bgMusic.volume);
		Assert.Equal(0f, audio.citySFX.volume);
		Run("click GameManager.toggleOptions", "click GameManager.toggleMusic");
		Assert.Equal(0f, audio.bgMusic.volume);
		Assert.Equal(0.1f, audio.citySFX.volume);
		Assert.Equal("MusicButtonOff", SpriteOf("musicButton"));
		Assert.Equal("false", PlayerPrefs.GetString("musicVolume"));
		Run("click GameManager.toggleSFX");
		Assert.Equal(0f, audio.swishSFX.volume);
		Assert.Equal(0f, audio.citySFX.volume);
		Assert.Equal("sfxButtonOff", SpriteOf("sfxButton"));
		Assert.Equal("false", PlayerPrefs.GetString("sfxVolume"));
		Run("click GameManager.toggleOptions");
		Reload();
		// Assert.Same shows that the same AudioControl object survives the scene load; the 100
		// frames get past the logo before the saved settings are checked.
		Assert.Same(audio, Script<AudioControl>());
		Run("frames 100", "click GameManager.toggleOptions");
		Assert.Equal("MusicButtonOff", SpriteOf("musicButton"));
		Assert.Equal("sfxButtonOff", SpriteOf("sfxButton"));
		Assert.Equal(0f, audio.bgMusic.volume);
		Run("click GameManager.toggleSFX");
		Assert.Equal(1f, audio.swishSFX.volume);
		Assert.Equal(0.1f, audio.citySFX.volume);
		Run("click GameManager.toggleMusic");
		Assert.Equal(0.1f, audio.bgMusic.volume);
		Assert.Equal(0f, audio.citySFX.volume);
		Assert.Equal("sfxButtonOn", SpriteOf("sfxButton"));
		Run("click GameManager.toggleOptions");
		// Clears earlier output so the two mode clicks can be told apart; the trailing newline
		// keeps "play bgMusic" from matching "play bgMusicTimed".
		Printed();
		Run("click Scoreboard.OnTimedModeClicked");
		Assert.Contains("play bgMusicTimed", Printed());
		Run("click Scoreboard.OnTimedModeClicked");
		Assert.Contains("play bgMusic\n", Printed());
	}

	[Fact]
	public void MusicIsSilentBeforeTheTutorialAndTheCityPlaysOnlyInTheCityPark() {
		Launch();
		AudioControl audio = Script<AudioControl>();
		Assert.Equal(0f, audio.bgMusic.volume);
		Assert.Equal(0.1f, audio.citySFX.volume);
		Engine.Reset();
		LaterLaunch();
		audio = Script<AudioControl>();
		// After the rename the background is no longer the city park, so the city loop stays at 0
		// even with music off.
		Tagged("background").name = "Beach(Clone)";
		Run("click GameManager.toggleOptions", "click GameManager.toggleMusic");
		Assert.Equal(0f, audio.bgMusic.volume);
		Assert.Equal(0f, audio.citySFX.volume);
		Run("click GameManager.toggleSFX", "click GameManager.toggleSFX");
		Assert.Equal(0f, audio.citySFX.volume);
		Assert.Equal(1f, audio.swishSFX.volume);
	}
}
