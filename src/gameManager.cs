/*
 * Runs the game's screen state and the UI button handlers. Awake reads whether the tutorial is
 * finished. The Start coroutine finds scene objects by tag and hides the panels. It then restores
 * a mirrored layout if one was saved and applies the saved record setting. Last, it either waits
 * two seconds and shows the score panel, or enters tutorial mode. Button handlers switch the
 * options menu (pausing through Time.timeScale), mirror the court, show or hide the power meter,
 * and move in and out of the tutorial, the recording setting and the stat screens. Choices are
 * saved to PlayerPrefs so the next Start can restore them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class GameManager : MonoBehaviour {
	
	/// <summary>
	/// Start and toggleTutorial set this to Tutorial or Free; no other gameMode value is assigned
	/// here.
	/// </summary>
	[HideInInspector]
	public gameMode mode = gameMode.Free;
	
	/// <summary>
	/// Paused while the options menu is open and during the two-second wait in Start; toggleOptions
	/// branches on it and sets Time.timeScale to match.
	/// </summary>
	[HideInInspector]
	public gameCondition condition = gameCondition.Unpaused;
	
	/// <summary>
	/// Tracks which way the court is mirrored; it picks the flip-button sprite and which of the two
	/// tutorial overlays is used.
	/// </summary>
	[HideInInspector]
	public hoopSide hoop = hoopSide.Left;
	
	/// <summary>
	/// Like the other tag-found references below, this stays null until Start has run, so a handler
	/// called before then would throw.
	/// </summary>
	Scoreboard scoreboard;
	ObjectSpawn objectSpawn;
	AudioControl audioSource;
	EveryPlayFunctions everyPlay;
	GameObject basketballTimeLogo; 
	
	[HideInInspector]
	public Animator scorePanel;
	
	[HideInInspector]
	public Animator UIButtons;
	
	[HideInInspector]
	public Animator socialButtons;
	
	[HideInInspector]
	public GameObject optionsButton, clockButton, streakLbButton, timedLbButton, shareVideoButton, gameOverPanel, replayPanel, statScreen;
	
	GameObject optionsMenu, careerHighsFootNote;
	
	/// <summary>
	/// While true, flashEarnCash keeps rescheduling itself; once false, the next tick is the last.
	/// </summary>
	[HideInInspector]
	public bool gameOverActive;
	
	/// <summary>
	/// True while the stat screen shows career highs instead of normal stats; toggleStats resets it
	/// to false each time the screen opens.
	/// </summary>
	bool careerToggle;
	
	[HideInInspector]
	public bool footnoteToggle;
	
	Image earnCashButton, exitTutorialButton;
	public Sprite earnCashA, earnCashB, exitTutorialA, exitTutorialB;
	
	Image shareVideoImage;
	public Sprite shareVideoA, shareVideoB;
	
	/// <summary>
	/// While true, flashShareVideo keeps looping; when false, its next tick puts sprite A back and
	/// stops.
	/// </summary>
	[HideInInspector]
	public bool flashShareVideoButton;
	
	GameObject tutorialUI, tutorialUIFlip, player, background, fence, powerMeter;

	/// <summary>
	/// Loaded in Start; only the value "right" triggers the mirrored layout, and any other value
	/// keeps the default left layout.
	/// </summary>
	string flipSide = "left";
	
	Image flipButton;
	
	public Sprite flipLeftButton, flipRightButton, flipLeftButtonOff, flipRightButtonOff;

	[HideInInspector]
	public int helpToggle = 1;

	Image helpButton;

	public Sprite helpButtonOn;
	
	public Sprite helpButtonOff;

	Image tutorialButton;

	public Sprite tutorialButtonOn;
	
	public Sprite tutorialButtonOff;

	[HideInInspector]
	public string recordToggle = "false";
	
	[HideInInspector]
	public Image recordButton;

	public Sprite recordButtonOn;
	
	public Sprite recordButtonOff;
	
	[HideInInspector]
	public Image gameOverShareVideoImage;

	public Sprite gameOverShareVideoButtonOn;
	
	public Sprite gameOverShareVideoButtonOff;

	public Sprite gameOverUploadComplete;

	[HideInInspector]
	public int ballsActive = 0;
	
	[HideInInspector]
	public bool tutorialComplete;
	
	GameObject tutorialToggleButton;
	
	[HideInInspector]
	public GameObject tutorialExitButton;
	
	GameObject careerStats, creditScreen;

	/// <summary>
	/// Awake runs before Start, so tutorialComplete is set before Start branches on it; a missing
	/// key or any stored value other than 1 counts as not complete.
	/// </summary>
	public void Awake() {
		
		Application.targetFrameRate = 60;
		
		if (!PlayerPrefs.HasKey("TutorialComplete") || (PlayerPrefs.GetInt("TutorialComplete") != 1))
			tutorialComplete = false;
		else
			tutorialComplete = true;
	}

	/// <summary>
	/// Returning IEnumerator makes Unity run Start as a coroutine, so it can wait two seconds;
	/// everything before the yield runs in the first frame.
	/// </summary>
	public IEnumerator Start(){
		
		// GameObject.FindWithTag only finds active objects and returns null otherwise;
		// GetComponent on that result would then throw, so every tagged object must be active in
		// the scene at load.
		scoreboard = (Scoreboard)GameObject.FindWithTag("Scoreboard").GetComponent("Scoreboard");

		objectSpawn = (ObjectSpawn)GameObject.FindWithTag("objectSpawn").GetComponent("ObjectSpawn");

		audioSource = (AudioControl)GameObject.FindWithTag("audioSources").GetComponent("AudioControl");
		
		everyPlay = (EveryPlayFunctions)GameObject.FindWithTag("EveryPlay").GetComponent("EveryPlayFunctions");
		
		basketballTimeLogo = GameObject.FindWithTag("basketballTimeLogo");
		
		scorePanel = (Animator)GameObject.FindWithTag("scorePanels").GetComponent("Animator");

		UIButtons = (Animator)GameObject.FindWithTag("UIButtons").GetComponent("Animator");

		socialButtons = (Animator)GameObject.FindWithTag("SocialButtons").GetComponent("Animator");
		
		flipButton = (Image)GameObject.FindWithTag("flipButton").GetComponent(typeof(Image));
		
		helpButton = (Image)GameObject.FindWithTag("helpButton").GetComponent(typeof(Image));
		
		tutorialButton = (Image)GameObject.FindWithTag("tutorialButton").GetComponent(typeof(Image));
		
		recordButton = (Image)GameObject.FindWithTag("recordButton").GetComponent(typeof(Image));
		
		socialButtons.Play("buttons_hidden");
		
		optionsMenu = GameObject.FindWithTag("optionsMenu");

		optionsButton = GameObject.FindWithTag("optionsButton");
		
		careerStats = GameObject.FindWithTag("careerStats");
		
		creditScreen = GameObject.FindWithTag("creditScreen");
		
		// Objects are hidden only after they have been looked up, because FindWithTag skips
		// inactive objects; hiding first would make the lookup fail.
		creditScreen.SetActive(false);
		
		careerStats.SetActive(false);
		
		optionsMenu.SetActive(false);

		clockButton = GameObject.FindWithTag("clockButton");
		
		streakLbButton = GameObject.FindWithTag("streakLbButton");

		timedLbButton = GameObject.FindWithTag("timedLbButton");
		
		shareVideoButton = GameObject.FindWithTag("shareVideoButton");

		gameOverPanel = GameObject.FindWithTag("gameOverPanel");
		
		replayPanel = GameObject.FindWithTag("replayPanel");
		
		statScreen = GameObject.FindWithTag("statScreen");
		
		careerHighsFootNote = GameObject.FindWithTag("careerHighsFootNote");
		
		earnCashButton = (Image)GameObject.FindWithTag("earnCashButton").GetComponent(typeof(Image));

		exitTutorialButton = (Image)GameObject.FindWithTag("tutorialExitButton").GetComponent(typeof(Image));

		// This is the same tagged object as shareVideoButton; here its Image component is taken so
		// its sprite can flash.
		shareVideoImage = (Image)GameObject.FindWithTag("shareVideoButton").GetComponent(typeof(Image));
		
		gameOverShareVideoImage = (Image)GameObject.FindWithTag("gameOverShareVideoButton").GetComponent(typeof(Image));

		careerHighsFootNote.SetActive(false);
		
		statScreen.SetActive(false);
		
		replayPanel.SetActive(false);

		gameOverPanel.SetActive(false);
		
		tutorialToggleButton = GameObject.FindWithTag("tutorialToggleButton");
	
		tutorialExitButton = GameObject.FindWithTag("tutorialExitButton");
		
		tutorialToggleButton.SetActive(false);

		tutorialExitButton.SetActive(false);

		tutorialUI = GameObject.FindWithTag("tutorial");
		
		tutorialUIFlip = GameObject.FindWithTag("tutorialFlip");

		tutorialUI.SetActive(false);
		
		tutorialUIFlip.SetActive(false);

		player = GameObject.FindWithTag("Player");
		
		background = GameObject.FindWithTag("background");
		
		fence = GameObject.FindWithTag("Ground");
		
		powerMeter = GameObject.FindWithTag("powerMeter");
		
		flipSide = PlayerPrefs.GetString("flipSide");
		
		// Mirrors the scene by negating x. It changes the positions of the camera, player,
		// background and power meter, and the scales of the player, background and fence. For
		// example, a camera at x = 3 moves to x = -3. Only the fence's scale changes, not its
		// position. FlipHorizontally repeats the same steps.
		if (flipSide == "right"){
		
			hoop = hoopSide.Right;
		
			float tempPositionX = Camera.main.transform.position.x * -1;
			
			Vector3 tempPosition = Camera.main.transform.position;
			
			tempPosition.x = tempPositionX;
			
			Camera.main.transform.position = tempPosition;
					
			float tempPlayerPositionX = player.transform.position.x * -1;
			
			Vector3 tempPlayerPosition = player.transform.position;
			
			tempPlayerPosition.x = tempPlayerPositionX;
			
			player.transform.position = tempPlayerPosition;
			
			float tempPlayerScaleX = player.transform.localScale.x * -1;
			
			Vector3 tempPlayerScale = player.transform.localScale;
			
			tempPlayerScale.x = tempPlayerScaleX;
			
			player.transform.localScale = tempPlayerScale;
			
			float tempBackgroundPositionX = background.transform.position.x * -1;
			
			Vector3 tempBackgroundPosition = background.transform.position;
			
			tempBackgroundPosition.x = tempBackgroundPositionX;
			
			background.transform.position = tempBackgroundPosition;
			
			float tempBackgroundScaleX = background.transform.localScale.x * -1;
			
			Vector3 tempBackgroundScale = background.transform.localScale;
			
			tempBackgroundScale.x = tempBackgroundScaleX;
			
			background.transform.localScale = tempBackgroundScale;
			
			float tempFenceScaleX = fence.transform.localScale.x * -1;
			
			Vector3 tempFenceScale = fence.transform.localScale;
			
			tempFenceScale.x = tempFenceScaleX;
			
			fence.transform.localScale = tempFenceScale;
			
			float tempPowerMeterPositionX = powerMeter.transform.position.x * -1;
			
			Vector3 tempPowerMeterPosition = powerMeter.transform.position;
			
			tempPowerMeterPosition.x = tempPowerMeterPositionX;
			
			powerMeter.transform.position = tempPowerMeterPosition;
			
			// The flip button now shows the sprite that offers to flip back to the left.
			flipButton.overrideSprite = flipLeftButton;
			
		}
		
		// On first run the key is written as "false", and recordToggle keeps its default "false".
		if (PlayerPrefs.HasKey("recordToggle"))
			recordToggle = PlayerPrefs.GetString("recordToggle");
		else
			PlayerPrefs.SetString("recordToggle", "false");
		
		// Both the options-menu record button and the game-over share button show the same
		// setting.
		if (recordToggle == "true") {
			
			recordButton.overrideSprite = recordButtonOn;
			
			gameOverShareVideoImage.overrideSprite = gameOverShareVideoButtonOn;
			
		}
		else {
			
			recordButton.overrideSprite = recordButtonOff;
			
			gameOverShareVideoImage.overrideSprite = gameOverShareVideoButtonOff;
			
		}
		
		// The meter is hidden until the branch below decides whether it should appear.
		powerMeter.SetActive(false);

		// The condition is Paused only during the wait; Time.timeScale is left alone, so if the
		// options button is pressed in those two seconds, toggleOptions takes its "close" branch.
		if (tutorialComplete == true) {
			
			condition = gameCondition.Paused;

			yield return new WaitForSeconds(2);

			scorePanel.Play("left_score_panel_transition");
			
			condition = gameCondition.Unpaused;
			
			// GetInt returns 0 for a missing key, so the HasKey check below treats a first run as
			// help on (1) instead of off.
			helpToggle = PlayerPrefs.GetInt("helpToggle");
			
			if (helpToggle == 1 || !PlayerPrefs.HasKey("helpToggle")){
				
				powerMeter.SetActive(true);
				
				helpToggle = 1;
				
			}
			
			else {
				
				helpButton.overrideSprite = helpButtonOff;
				
				powerMeter.SetActive(false);
				
			}

		}
		
		else {
		
			// First run: the game enters tutorial mode with the overlay and power meter visible,
			// and the logo, score panels and most buttons hidden.
			basketballTimeLogo.SetActive(false);
			
			tutorialUI.SetActive(true);
			
			powerMeter.SetActive(true);
			
			mode = gameMode.Tutorial;
		
			objectSpawn.scorePanels.SetActive(false);
			
			optionsButton.SetActive(false);
		
			clockButton.SetActive(false);
			
			streakLbButton.SetActive(false);

			shareVideoButton.SetActive(false);
			
			objectSpawn.selectButton.SetActive(false);

			optionsMenu.SetActive(false);

		}

	}
	
	/// <summary>
	/// Opening freezes gameplay with timeScale 0 and hides the in-game buttons; closing sets
	/// timeScale back to 1 and shows most of them again.
	/// </summary>
	public void toggleOptions(){
		
		audioSource.buttonClickSFX.Play();
		
		if (condition == gameCondition.Unpaused) {

			optionsMenu.SetActive(true);

			Time.timeScale = 0;
			
			condition = gameCondition.Paused;

			optionsButton.SetActive(false);

			clockButton.SetActive(false);
			
			streakLbButton.SetActive(false);
			
			shareVideoButton.SetActive(false);
			
			objectSpawn.selectButton.SetActive(false);
				
			// The flip sprite points toward the other side and uses the "Off" variant while balls
			// are active. For example, with the hoop on the Left and 0 balls it shows
			// flipRightButton.
			if (ballsActive == 0)
				if (hoop == hoopSide.Right)
					flipButton.overrideSprite = flipLeftButton;
				else
					flipButton.overrideSprite = flipRightButton;
			else
				if (hoop == hoopSide.Right)
					flipButton.overrideSprite = flipLeftButtonOff;
				else
					flipButton.overrideSprite = flipRightButtonOff;
				
			// The tutorial button looks enabled only under the same conditions toggleTutorial
			// needs to enter the tutorial: no positive score and no active balls.
			if (!scoreboard.positiveScore() && ballsActive == 0)
				tutorialButton.overrideSprite = tutorialButtonOn;
			else
				tutorialButton.overrideSprite = tutorialButtonOff;

		}
		
		else {
			
			Time.timeScale = 1;
			
			condition = gameCondition.Unpaused;

			optionsButton.SetActive(true);

			clockButton.SetActive(true);
			
			streakLbButton.SetActive(true);
			
			objectSpawn.selectButton.SetActive(true);

			optionsMenu.SetActive(false);

		}

	}
	
	/// <summary>
	/// Does nothing while any ball is active. Otherwise it mirrors the same objects as Start, saves
	/// the new side and removes the basketballs. Negating x undoes itself, so two flips return the
	/// exact original layout.
	/// </summary>
	public void FlipHorizontally(){
		
		audioSource.buttonClickSFX.Play();

		if (hoop == hoopSide.Left && ballsActive == 0) {
			
			hoop = hoopSide.Right;
			
			float tempPositionX = Camera.main.transform.position.x * -1;
			
			Vector3 tempPosition = Camera.main.transform.position;
			
			tempPosition.x = tempPositionX;
			
			Camera.main.transform.position = tempPosition;
					
			float tempPlayerPositionX = player.transform.position.x * -1;
			
			Vector3 tempPlayerPosition = player.transform.position;
			
			tempPlayerPosition.x = tempPlayerPositionX;
			
			player.transform.position = tempPlayerPosition;
			
			float tempPlayerScaleX = player.transform.localScale.x * -1;
			
			Vector3 tempPlayerScale = player.transform.localScale;
			
			tempPlayerScale.x = tempPlayerScaleX;
			
			player.transform.localScale = tempPlayerScale;
			
			float tempBackgroundPositionX = background.transform.position.x * -1;
			
			Vector3 tempBackgroundPosition = background.transform.position;
			
			tempBackgroundPosition.x = tempBackgroundPositionX;
			
			background.transform.position = tempBackgroundPosition;
			
			float tempBackgroundScaleX = background.transform.localScale.x * -1;
			
			Vector3 tempBackgroundScale = background.transform.localScale;
			
			tempBackgroundScale.x = tempBackgroundScaleX;
			
			background.transform.localScale = tempBackgroundScale;
			
			float tempFenceScaleX = fence.transform.localScale.x * -1;
			
			Vector3 tempFenceScale = fence.transform.localScale;
			
			tempFenceScale.x = tempFenceScaleX;
			
			fence.transform.localScale = tempFenceScale;
			
			float tempPowerMeterPositionX = powerMeter.transform.position.x * -1;
			
			Vector3 tempPowerMeterPosition = powerMeter.transform.position;
			
			tempPowerMeterPosition.x = tempPowerMeterPositionX;
			
			powerMeter.transform.position = tempPowerMeterPosition;
			
			PlayerPrefs.SetString("flipSide", "right");
			
			flipButton.overrideSprite = flipLeftButton;

			// Basketballs are cleared after mirroring the court.
			scoreboard.destroyBasketballs();

		}

		else if (ballsActive == 0) {

			hoop = hoopSide.Left;
			
			float tempPositionX = Camera.main.transform.position.x * -1;
			
			Vector3 tempPosition = Camera.main.transform.position;
			
			tempPosition.x = tempPositionX;
			
			Camera.main.transform.position = tempPosition;
					
			float tempPlayerPositionX = player.transform.position.x * -1;
			
			Vector3 tempPlayerPosition = player.transform.position;
			
			tempPlayerPosition.x = tempPlayerPositionX;
			
			player.transform.position = tempPlayerPosition;
			
			float tempPlayerScaleX = player.transform.localScale.x * -1;
			
			Vector3 tempPlayerScale = player.transform.localScale;
			
			tempPlayerScale.x = tempPlayerScaleX;
			
			player.transform.localScale = tempPlayerScale;
			
			float tempBackgroundPositionX = background.transform.position.x * -1;
			
			Vector3 tempBackgroundPosition = background.transform.position;
			
			tempBackgroundPosition.x = tempBackgroundPositionX;
			
			background.transform.position = tempBackgroundPosition;
			
			float tempBackgroundScaleX = background.transform.localScale.x * -1;
			
			Vector3 tempBackgroundScale = background.transform.localScale;
			
			tempBackgroundScale.x = tempBackgroundScaleX;
			
			background.transform.localScale = tempBackgroundScale;
			
			float tempFenceScaleX = fence.transform.localScale.x * -1;
			
			Vector3 tempFenceScale = fence.transform.localScale;
			
			tempFenceScale.x = tempFenceScaleX;
			
			fence.transform.localScale = tempFenceScale;
			
			float tempPowerMeterPositionX = powerMeter.transform.position.x * -1;
			
			Vector3 tempPowerMeterPosition = powerMeter.transform.position;
			
			tempPowerMeterPosition.x = tempPowerMeterPositionX;
			
			powerMeter.transform.position = tempPowerMeterPosition;
			
			PlayerPrefs.SetString("flipSide", "left");
			
			flipButton.overrideSprite = flipRightButton;
		
			scoreboard.destroyBasketballs();

		}

	}
	
	/// <summary>
	/// Flips between help on and off, saving the choice and showing or hiding the power meter to
	/// match.
	/// </summary>
	public void toggleHelp(){
		
		audioSource.buttonClickSFX.Play();

		if (helpToggle == 1) {
			
			helpToggle = 0;
			
			PlayerPrefs.SetInt("helpToggle", 0);
			
			helpButton.overrideSprite = helpButtonOff;
			
			powerMeter.SetActive(false);
			
		}
		
		else {
			
			helpToggle = 1;
			
			PlayerPrefs.SetInt("helpToggle", 1);
			
			helpButton.overrideSprite = helpButtonOn;
			
			powerMeter.SetActive(true);
			
		}
		
	}

	public void toggleMusic() {

		audioSource.toggleMusic();

	}

	public void toggleSFX() {
		
		audioSource.toggleSFX();
		
	}
	
	/// <summary>
	/// Alternates the sprite every 0.5 s by calling itself again through Invoke by name, so
	/// renaming this method breaks the loop. Invoke uses scaled time, so the flashing pauses while
	/// timeScale is 0.
	/// </summary>
	public void flashEarnCash() {
		
		if (earnCashButton.overrideSprite == earnCashA)
			earnCashButton.overrideSprite = earnCashB;
		else
			earnCashButton.overrideSprite = earnCashA;
		
		if (gameOverActive == true)
			Invoke("flashEarnCash", .5f);
		
	}
	
	/// <summary>
	/// Each call schedules the next with no flag to check, so once started it keeps alternating
	/// every half second.
	/// </summary>
	public void flashExitTutorial() {
		
		if (exitTutorialButton.overrideSprite == exitTutorialA)
			exitTutorialButton.overrideSprite = exitTutorialB;
		else
			exitTutorialButton.overrideSprite = exitTutorialA;
		
		Invoke("flashExitTutorial", .5f);
		
	}
	
	/// <summary>
	/// After the last tick, sprite A is left showing whatever state the toggle was in.
	/// </summary>
	public void flashShareVideo() {
		
		if (shareVideoImage.overrideSprite == shareVideoA)
			shareVideoImage.overrideSprite = shareVideoB;
		else
			shareVideoImage.overrideSprite = shareVideoA;
		
		if (flashShareVideoButton == true)
			Invoke("flashShareVideo", .5f);
		else
			shareVideoImage.overrideSprite = shareVideoA;
		
	}
	
	/// <summary>
	/// Does nothing once the score is positive. Otherwise it enters the tutorial only from a
	/// non-tutorial mode with no balls active, and leaves it whenever the mode is Tutorial.
	/// </summary>
	public void toggleTutorial(){
		
		audioSource.buttonClickSFX.Play();
		
		if (!(scoreboard.positiveScore())) {
			
			if (mode != gameMode.Tutorial && ballsActive == 0) {
				
				if (hoop == hoopSide.Left) {
					
					tutorialUI.SetActive(true);
					
					scoreboard.tutorialText.text = "PRACTICE MAKES PERFECT!";
					
				}
				
				else {
					
					tutorialUIFlip.SetActive(true);
					
					scoreboard.tutorialTextFlip.text = "PRACTICE MAKES PERFECT!";
					
				}
				
				mode = gameMode.Tutorial;
				
				// Entering can be started from the paused options menu, so time and condition are
				// forced back to running here.
				Time.timeScale = 1;
				
				condition = gameCondition.Unpaused;
				
				scoreboard.destroyBasketballs();
				
				// Reset here because the balls were just destroyed.
				ballsActive = 0;
				
				objectSpawn.scorePanels.SetActive(false);
				
				optionsButton.SetActive(false);
				
				clockButton.SetActive(false);
				
				streakLbButton.SetActive(false);
				
				shareVideoButton.SetActive(false);
				
				objectSpawn.selectButton.SetActive(false);
				
				optionsMenu.SetActive(false);
				
				helpButton.overrideSprite = helpButtonOn;
				
				powerMeter.SetActive(true);
				
				tutorialToggleButton.SetActive(true);

			}

			else if (mode == gameMode.Tutorial) {
				
				mode = gameMode.Free;
				
				scoreboard.destroyBasketballs();
				
				ballsActive = 0;
				
				objectSpawn.scorePanels.SetActive(true);
				
				optionsButton.SetActive(true);
				
				clockButton.SetActive(true);
				
				streakLbButton.SetActive(true);
				
				objectSpawn.selectButton.SetActive(true);
				
				// Puts the score panel back in its idle animation state.
				scorePanel.Play("score_panel_idle");
				
				if (hoop == hoopSide.Left)
					tutorialUI.SetActive(false);
				else
					tutorialUIFlip.SetActive(false);
				
				if (helpToggle == 1) {
					
					helpButton.overrideSprite = helpButtonOn;
					
					powerMeter.SetActive(true);
					
				}
				
				else {
					
					helpButton.overrideSprite = helpButtonOff;
					
					powerMeter.SetActive(false);
					
				}
				
				tutorialToggleButton.SetActive(false);

			}
			
		}

	}

	/// <summary>
	/// Marks the tutorial done and reloads the scene. On reload, Awake reads TutorialComplete = 1
	/// and Start takes the normal path instead of the tutorial.
	/// </summary>
	public void exitTutorial() {
		
		audioSource.buttonClickSFX.Play();
		
		PlayerPrefs.SetInt("TutorialComplete", 1);

		PlayerPrefs.SetString("sfxVolume", "true");
		
		audioSource.bgMusic.Play();

		SceneManager.LoadScene("basketballtime");

	}
	
	/// <summary>
	/// Switching off always works. Switching on happens only if everyPlay reports that recording is
	/// supported; otherwise nothing changes.
	/// </summary>
	public void toggleRecord(){
		
		audioSource.buttonClickSFX.Play();
		
		if (recordToggle == "true") {
			
			recordToggle = "false";
			
			PlayerPrefs.SetString("recordToggle", "false");
			
			recordButton.overrideSprite = recordButtonOff;
			
			gameOverShareVideoImage.overrideSprite = gameOverShareVideoButtonOff;
			
		}
		
		else if (everyPlay.IsRecordingSupported()){
			
			recordToggle = "true";
			
			PlayerPrefs.SetString("recordToggle", "true");
			
			recordButton.overrideSprite = recordButtonOn;
			
			gameOverShareVideoImage.overrideSprite = gameOverShareVideoButtonOn;
			
		}
		
	}
	
	/// <summary>
	/// Each call flips whether the credit screen is shown.
	/// </summary>
	public void toggleCredits(){
		
		audioSource.buttonClickSFX.Play();
		
		if (!(creditScreen.activeSelf)) {
			
			creditScreen.SetActive(true);
			
		}
		
		else {
			
			creditScreen.SetActive(false);
			
		}
		
	}
	
	/// <summary>
	/// Opening fills the stats first and always starts on normal stats. The footnote then follows
	/// footnoteToggle.
	/// </summary>
	public void toggleStats(){
		
		audioSource.buttonClickSFX.Play();
		
		if (!(statScreen.activeSelf)) {
			
			statScreen.SetActive(true);
			
			scoreboard.DisplayStats();
			
			careerToggle = false;
			
			if (footnoteToggle) {
				
				careerHighsFootNote.SetActive(true);
				
			}
			
			else {
				
				careerHighsFootNote.SetActive(false);

			}
			
		}
		
		else {
			
			statScreen.SetActive(false);
			
		}
		
	}
	
	/// <summary>
	/// Alternates between career highs and normal stats. The footnote is hidden for highs, and for
	/// stats it comes back only when footnoteToggle is set.
	/// </summary>
	public void toggleCareerHighs(){
		
		audioSource.buttonClickSFX.Play();
		
		if (!careerToggle) {
			
			scoreboard.DisplayCareerHighs();
			
			careerToggle = true;
			
			careerHighsFootNote.SetActive(false);
				
		}
		
		else {
			
			scoreboard.DisplayStats();
			
			careerToggle = false;
			
			if (footnoteToggle) {
				
				careerHighsFootNote.SetActive(true);
				
			}
			
		}
		
	}
	
	/// <summary>
	/// The career stats are filled in before the panel is shown, so it never opens with stale
	/// values.
	/// </summary>
	public void toggleCareerStats(){
		
		audioSource.buttonClickSFX.Play();
		
		if (!(careerStats.activeSelf)) {
			
			scoreboard.DisplayCareerStats();
			
			careerStats.SetActive(true);
			
		}
		
		else {
			
			careerStats.SetActive(false);
			
		}
		
	}
	
	/// <summary>
	/// Hands a custom-scheme URL to Application.OpenURL; what happens when no app handles that
	/// scheme is up to the platform.
	/// </summary>
	public void TwitterLink() {
		
		Application.OpenURL("twitter://user?screen_name=examplegamestudio");

	}
}
