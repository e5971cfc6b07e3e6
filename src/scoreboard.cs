/*
 * Keeps score, streaks, cash and lifetime statistics for three play modes, chosen by
 * gameManager.mode: Free (streaks), Timed (a 60-second game) and Tutorial. Start finds the
 * collaborating components and UI texts by tag and loads saved values from PlayerPrefs. The public
 * shot handlers (scoreOnePoint, shotMissed, swishedShot and the others) update the counters, and
 * Update runs the Timed clock. When the clock reaches zero, Update starts the saveTimedHighScore
 * coroutine, and in Free mode resetStreak banks a finished streak. Results go to PlayerPrefs, to
 * Google Play leaderboards and achievements through googlePlay, and to the Text labels.
 * savingHighScore stops the end-of-game coroutine from starting twice until gameOverRetry clears
 * it.
 */
using Boo.Lang;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[Serializable]
public class Scoreboard : MonoBehaviour
{
	private GameManager gameManager;

	private GooglePlayFunctions googlePlay;

	private EveryPlayFunctions everyPlay;

	private ObjectSpawn objectSpawn;

	private AudioControl audioSource;

	private Ads ads;

	/// <summary>
	/// In Free mode this is the current streak length, in Timed mode the points earned, and in the
	/// tutorial the number of made shots.
	/// </summary>
	private int score;

	/// <summary>
	/// Consecutive makes. shotMissed zeroes it, and in Timed mode a value of 3 or more sets onFire.
	/// </summary>
	private int streak;

	/// <summary>
	/// Per-game shot counts are floats so the accuracy division in scoreOnePoint and shotMissed is
	/// done in floating point.
	/// </summary>
	private float shotMade;

	private float shotMisses;

	private float shotAttempts;

	private int fireBaskets;

	private int swishShot;

	private int airBalls;

	/// <summary>
	/// Consecutive misses; any make sets it back to 0.
	/// </summary>
	private int coldStreak;

	/// <summary>
	/// Accuracy of the current Timed game as a percentage from 0 to 100.
	/// </summary>
	private float shotAccuracy;

	private float shotsPerSecond;

	/// <summary>
	/// Per-game bests. OnTimedModeClicked loads them from PlayerPrefs and saveTimedHighScore raises
	/// and saves them.
	/// </summary>
	private float highShotsMade;

	private float highShotMisses;

	private float highShotAttempts;

	private int highFireBaskets;

	private int highSwishShots;

	private int highAirBalls;

	private float highShotsPerSecond;

	/// <summary>
	/// Formatted end-of-game values for DisplayStats; saveTimedHighScore appends "  *" to each one
	/// that set a new best.
	/// </summary>
	private string newHighShotsMade;

	private string newHighShotMisses;

	private string newHighShotAttempts;

	private string newHighShotAccuracy;

	private string newHighFireBaskets;

	private string newHighSwishShots;

	private string newHighAirBalls;

	private string newHighShotsPerSecond;

	/// <summary>
	/// Baskets made after the clock expired in the current game; a second one unlocks DoubleClutch.
	/// </summary>
	private int clutchBasket;

	private int zombieBaskets;

	private int giftBaskets;

	private int noHelpBaskets;

	/// <summary>
	/// Counts gathered since the last report to Google Play. They are passed to
	/// IncrementAchievement as increments and zeroed only after a signed-in report, so offline play
	/// keeps adding up.
	/// </summary>
	private int careerBaskets;

	private int careerFireBaskets;

	private int careerBuzzerBeaters;

	private int careerGamesPlayed;

	/// <summary>
	/// Lifetime totals persisted in PlayerPrefs and shown by DisplayCareerStats.
	/// </summary>
	private float totalMakes;

	private float totalMisses;

	private float totalAttempts;

	private int totalSwishes;

	private int totalAirBalls;

	private int totalFireBaskets;

	private int totalBuzzerBeaters;

	private int totalCashEarned;

	private int totalStreaks;

	/// <summary>
	/// Running averages, each recomputed from the old average and the count of games or streaks.
	/// </summary>
	private float avgTimedScore;

	private float avgStreak;

	private float avgAccuracy;

	private int highStreak;

	private int timedHighScore;

	private float timedHighAccuracy;

	private int pendingHighStreak;

	private int pendingTimedHighScore;

	private float pendingTimedHighAccuracy;

	private string shotFeedback;

	private string shotAngle;

	/// <summary>
	/// The Timed clock runs only after the first tap that Update accepts, so the player can get
	/// ready.
	/// </summary>
	private bool gameStart;

	/// <summary>
	/// Seconds left in the Timed game; clockTime is the value it is reset to.
	/// </summary>
	private float clock;

	private int clockTime;

	[HideInInspector]
	public bool clockExpired;

	[HideInInspector]
	public bool afterTheBuzzer;

	/// <summary>
	/// The next whole second that should beep. Update counts it down from 10 to 0.
	/// </summary>
	private int countdown;

	private GameObject pauseButton;

	private GameObject clockButton;

	private GameObject quitStreakButton;

	private GameObject earnCashButton;

	/// <summary>
	/// Counts game overs since an ad reward, so the earn-cash button stays hidden for a while
	/// afterwards.
	/// </summary>
	private int adCount;

	private GameObject[] basketballs;

	/// <summary>
	/// True from the moment saveTimedHighScore starts until gameOverRetry, so the coroutine runs
	/// once per game and the clock button can't quit mid-save.
	/// </summary>
	private bool savingHighScore;

	[HideInInspector]
	public bool onFire;

	[HideInInspector]
	public bool gameOver;

	private bool gameReset;

	private int cashAmount;

	/// <summary>
	/// Tells scoreOnePoint whether the social buttons are showing and need to be hidden on a
	/// streak's first make.
	/// </summary>
	private bool ButtonsHidden;

	/// <summary>
	/// Guards the tutorial completion block so the exit button and achievement fire once.
	/// </summary>
	private bool tutorialExitIsActive;

	/// <summary>
	/// Limits the new-high-score beep to one per Timed game; resetGame clears it.
	/// </summary>
	private bool beeped;

	private Text scoreText;

	private Text scoreValueText;

	private Text highScoreText;

	private Text announcerText;

	private Text shotAccuracyText;

	private Text clockText;

	private Text cashAmountText;

	private Text gameOverScoreText;

	private Text gameOverHighScoreText;

	private Text gameOverCashText;

	private Text statsText;

	private Text careerStatsText;

	[HideInInspector]
	public Text tutorialText;

	[HideInInspector]
	public Text tutorialTextFlip;

	private Image clockButtonImage;

	public Sprite StartTimerButton;

	public Sprite QuitTimerButton;

	private Image pauseButtonImage;

	public Sprite PauseButtonSprite;

	public Sprite ResumeButtonSprite;

	private GameObject pauseText;

	private string streakLeaderboard;

	private string timedLeaderboard;

	private string accuracyLeaderboard;

	private string Rookie;

	private string AtTheBuzzer;

	private string DoubleClutch;

	private string ClutchGene;

	private string Blazing;

	private string NothingButNet;

	private string GoodStroke;

	private string SharpShooter;

	private string OneHundred;

	private string LuckyBounce;

	private string TrickShotArtist;

	private string BasketballVeteran;

	private string ShootingLegend;

	private string BuyingPower;

	private string GetMoney;

	private string Balling;

	private string GunSlinger;

	private string SwishMaster;

	private string StreakKing;

	private string OldTimer;

	private string ThreeInARow;

	private string TenInARow;

	private string TwentyFiveInARow;

	private string HeadShot;

	private string HoHoHo;

	private string ShotMechanic;

	public Scoreboard()
	{
		// Defaults are set here, before Unity calls Start. The clock starts at 60 seconds and the
		// countdown beep at 10.
		this.clock = 60;
		this.clockTime = 60;
		this.countdown = 10;
		this.ButtonsHidden = true;
		// Leaderboard and achievement ids are passed unchanged to googlePlay calls.
		this.streakLeaderboard = "YOUR_STREAK_LEADERBOARD_ID";
		this.timedLeaderboard = "YOUR_TIMED_LEADERBOARD_ID";
		this.accuracyLeaderboard = "YOUR_ACCURACY_LEADERBOARD_ID";
		this.Rookie = "YOUR_ROOKIE_ACHIEVEMENT_ID";
		this.AtTheBuzzer = "YOUR_AT_THE_BUZZER_ACHIEVEMENT_ID";
		this.DoubleClutch = "YOUR_DOUBLE_CLUTCH_ACHIEVEMENT_ID";
		this.ClutchGene = "YOUR_CLUTCH_GENE_ACHIEVEMENT_ID";
		this.Blazing = "YOUR_BLAZING_ACHIEVEMENT_ID";
		this.NothingButNet = "YOUR_NOTHING_BUT_NET_ACHIEVEMENT_ID";
		this.GoodStroke = "YOUR_GOOD_STROKE_ACHIEVEMENT_ID";
		this.SharpShooter = "YOUR_SHARP_SHOOTER_ACHIEVEMENT_ID";
		this.OneHundred = "YOUR_ONE_HUNDRED_ACHIEVEMENT_ID";
		this.LuckyBounce = "YOUR_LUCKY_BOUNCE_ACHIEVEMENT_ID";
		this.TrickShotArtist = "YOUR_TRICK_SHOT_ARTIST_ACHIEVEMENT_ID";
		this.BasketballVeteran = "YOUR_BASKETBALL_VETERAN_ACHIEVEMENT_ID";
		this.ShootingLegend = "YOUR_SHOOTING_LEGEND_ACHIEVEMENT_ID";
		this.BuyingPower = "YOUR_BUYING_POWER_ACHIEVEMENT_ID";
		this.GetMoney = "YOUR_GET_MONEY_ACHIEVEMENT_ID";
		this.Balling = "YOUR_BALLING_ACHIEVEMENT_ID";
		this.GunSlinger = "YOUR_GUN_SLINGER_ACHIEVEMENT_ID";
		this.SwishMaster = "YOUR_SWISH_MASTER_ACHIEVEMENT_ID";
		this.StreakKing = "YOUR_STREAK_KING_ACHIEVEMENT_ID";
		this.OldTimer = "YOUR_OLD_TIMER_ACHIEVEMENT_ID";
		this.ThreeInARow = "YOUR_THREE_IN_A_ROW_ACHIEVEMENT_ID";
		this.TenInARow = "YOUR_TEN_IN_A_ROW_ACHIEVEMENT_ID";
		this.TwentyFiveInARow = "YOUR_TWENTY_FIVE_IN_A_ROW_ACHIEVEMENT_ID";
		this.HeadShot = "YOUR_HEAD_SHOT_ACHIEVEMENT_ID";
		this.HoHoHo = "YOUR_HO_HO_HO_ACHIEVEMENT_ID";
		this.ShotMechanic = "YOUR_SHOT_MECHANIC_ACHIEVEMENT_ID";
	}

	public virtual void Start()
	{
		// Each lookup needs an object with the matching tag in the scene. FindWithTag returns null
		// otherwise, and the GetComponent call then throws.
		this.gameManager = (GameManager)GameObject.FindWithTag("gameManager").GetComponent("GameManager");
		this.googlePlay = (GooglePlayFunctions)GameObject.FindWithTag("GooglePlay").GetComponent("GooglePlayFunctions");
		this.everyPlay = (EveryPlayFunctions)GameObject.FindWithTag("EveryPlay").GetComponent("EveryPlayFunctions");
		this.objectSpawn = (ObjectSpawn)GameObject.FindWithTag("objectSpawn").GetComponent("ObjectSpawn");
		this.ads = (Ads)GameObject.FindWithTag("ads").GetComponent("Ads");
		this.scoreText = (Text)GameObject.FindWithTag("scoreText").GetComponent(typeof(Text));
		this.scoreValueText = (Text)GameObject.FindWithTag("score").GetComponent(typeof(Text));
		this.clockText = (Text)GameObject.FindWithTag("clock").GetComponent(typeof(Text));
		this.highScoreText = (Text)GameObject.FindWithTag("HighScore").GetComponent(typeof(Text));
		this.announcerText = (Text)GameObject.FindWithTag("announcer").GetComponent(typeof(Text));
		this.shotAccuracyText = (Text)GameObject.FindWithTag("shotAccuracy").GetComponent(typeof(Text));
		this.cashAmountText = (Text)GameObject.FindWithTag("cashAmount").GetComponent(typeof(Text));
		this.gameOverScoreText = (Text)GameObject.FindWithTag("gameOverScore").GetComponent(typeof(Text));
		this.gameOverHighScoreText = (Text)GameObject.FindWithTag("gameOverHighScore").GetComponent(typeof(Text));
		this.gameOverCashText = (Text)GameObject.FindWithTag("gameOverCash").GetComponent(typeof(Text));
		this.statsText = (Text)GameObject.FindWithTag("statsText").GetComponent(typeof(Text));
		this.careerStatsText = (Text)GameObject.FindWithTag("careerStatsText").GetComponent(typeof(Text));
		this.tutorialText = (Text)GameObject.FindWithTag("tutorialText").GetComponent(typeof(Text));
		this.tutorialTextFlip = (Text)GameObject.FindWithTag("tutorialTextFlip").GetComponent(typeof(Text));
		this.pauseButton = GameObject.FindWithTag("pauseButton");
		this.pauseButtonImage = (Image)GameObject.FindWithTag("pauseButton").GetComponent(typeof(Image));
		// The pause button stays hidden until a streak's first make or the start of a Timed game.
		this.pauseButton.SetActive(false);
		this.pauseText = GameObject.FindWithTag("pauseText");
		this.pauseText.SetActive(false);
		this.clockButton = GameObject.FindWithTag("clockButton");
		this.clockButtonImage = (Image)GameObject.FindWithTag("clockButton").GetComponent(typeof(Image));
		this.quitStreakButton = GameObject.FindWithTag("quitStreakButton");
		this.quitStreakButton.SetActive(false);
		this.earnCashButton = GameObject.FindWithTag("earnCashButton");
		this.audioSource = (AudioControl)GameObject.FindWithTag("audioSources").GetComponent("AudioControl");
		this.highStreak = PlayerPrefs.GetInt("HighStreak");
		this.highScoreText.text = Runtime.RuntimeServices.op_Addition("BEST: ", this.highStreak);
		// A pending flag is left when a best was set while signed out. It is reported here on the
		// next start with a signed-in session and then cleared.
		if (this.googlePlay.signedIn && PlayerPrefs.GetInt("PendingHighStreak") > 0)
		{
			this.googlePlay.ReportHighScore(this.highStreak, this.streakLeaderboard);
			PlayerPrefs.SetInt("PendingHighStreak", 0);
		}
		this.timedHighScore = PlayerPrefs.GetInt("TimedHighScore");
		if (this.googlePlay.signedIn && PlayerPrefs.GetInt("PendingTimedHighScore") > 0)
		{
			this.googlePlay.ReportHighScore(this.timedHighScore, this.timedLeaderboard);
			PlayerPrefs.SetInt("PendingTimedHighScore", 0);
		}
		this.timedHighAccuracy = PlayerPrefs.GetFloat("TimedHighAccuracy");
		// saveTimedHighScore writes this pending flag with SetFloat, so it is read as a float too:
		// PlayerPrefs keeps int and float values apart.
		if (this.googlePlay.signedIn && PlayerPrefs.GetFloat("PendingShotAccuracy") > 0)
		{
			// The leaderboard takes an integer, so accuracy is scaled by 1000 before reporting:
			// 87.5 becomes 87500. It is divided back afterwards so the in-memory value stays a
			// percentage.
			this.timedHighAccuracy *= 1000f;
			this.googlePlay.ReportHighScore((int)this.timedHighAccuracy, this.accuracyLeaderboard);
			PlayerPrefs.SetFloat("PendingShotAccuracy", 0f);
			this.timedHighAccuracy /= 1000f;
		}
		// Cash is shown both on the in-game label and on the spawn menu label.
		this.cashAmount = PlayerPrefs.GetInt("CashAmount");
		this.cashAmountText.text = Runtime.RuntimeServices.op_Addition("CASH: $", this.cashAmount);
		this.objectSpawn.menuCashText.text = Runtime.RuntimeServices.op_Addition("CASH: $", this.cashAmount);
		this.careerGamesPlayed = PlayerPrefs.GetInt("CareerGamesPlayed");
		this.totalMakes = PlayerPrefs.GetFloat("totalMakes");
		this.totalMisses = PlayerPrefs.GetFloat("totalMisses");
		this.totalAttempts = PlayerPrefs.GetFloat("totalAttempts");
		this.totalSwishes = PlayerPrefs.GetInt("totalSwishes");
		this.totalAirBalls = PlayerPrefs.GetInt("totalAirBalls");
		this.totalFireBaskets = PlayerPrefs.GetInt("totalFireBaskets");
		this.totalBuzzerBeaters = PlayerPrefs.GetInt("totalBuzzerBeaters");
		this.totalCashEarned = PlayerPrefs.GetInt("totalCashEarned");
		this.totalStreaks = PlayerPrefs.GetInt("totalStreaks");
		this.avgTimedScore = PlayerPrefs.GetFloat("avgTimedScore");
		this.avgStreak = PlayerPrefs.GetFloat("avgStreak");
		this.avgAccuracy = PlayerPrefs.GetFloat("avgAccuracy");
		this.scoreText.text = "STREAK";
		this.scoreValueText.text = this.score.ToString();
		this.tutorialText.text = "WELCOME TO BASKETBALL TIME!\nTRY TAKING YOUR FIRST SHOT.";
		if (this.gameManager.tutorialComplete)
		{
			this.googlePlay.UnlockAchievement(this.Rookie);
		}
	}

	public virtual void Update()
	{
		// Only Timed mode runs the clock. The else branch runs in the other modes, which is where
		// the game ends up after saveTimedHighScore switches to Free.
		if (this.gameManager.mode == gameMode.Timed)
		{
			if (Input.GetMouseButtonDown(0) && !this.gameStart)
			{
				// Taps in the bottom eighth of the screen are ignored. With a height of 1920, y
				// must exceed 240. The integer division happens before the comparison.
				if (Input.mousePosition.y > Screen.height / 8)
				{
					this.gameStart = true;
					if (this.gameManager.recordToggle == "true")
					{
						this.everyPlay.StartRecording();
					}
				}
			}
			// The label shows the value from before this frame's decrement, to one decimal place.
			this.clockText.text = this.clock.ToString("f1");
			if (this.clock > 0f && this.gameStart)
			{
				// deltaTime follows Time.timeScale, so pausing (timeScale 0) freezes the clock and
				// a timeScale of 0.5 would halve it.
				this.clock -= Time.deltaTime;
				// Between 11 and 10 seconds the label is forced white, and below 10 it turns red.
				if (this.clock <= 11f)
				{
					if (this.clock < 10f)
					{
						this.clockText.color = Color.red;
					}
					else
					{
						this.clockText.color = Color.white;
					}
					// At most one branch fires per frame, and countdown names the next threshold,
					// so each of the seconds 10 through 1 beeps once. If one slow frame passes two
					// thresholds, the second beep plays on the following frame.
					if (this.clock <= 10f && this.countdown == 10)
					{
						this.audioSource.countdownSFX.Play();
						this.countdown = 9;
					}
					else if (this.clock <= 9f && this.countdown == 9)
					{
						this.audioSource.countdownSFX.Play();
						this.countdown = 8;
					}
					else if (this.clock <= 8f && this.countdown == 8)
					{
						this.audioSource.countdownSFX.Play();
						this.countdown = 7;
					}
					else if (this.clock <= 7f && this.countdown == 7)
					{
						this.audioSource.countdownSFX.Play();
						this.countdown = 6;
					}
					else if (this.clock <= 6f && this.countdown == 6)
					{
						this.audioSource.countdownSFX.Play();
						this.countdown = 5;
					}
					else if (this.clock <= 5f && this.countdown == 5)
					{
						this.audioSource.countdownSFX.Play();
						this.countdown = 4;
					}
					else if (this.clock <= 4f && this.countdown == 4)
					{
						this.audioSource.countdownSFX.Play();
						this.countdown = 3;
					}
					else if (this.clock <= 3f && this.countdown == 3)
					{
						this.audioSource.countdownSFX.Play();
						this.countdown = 2;
					}
					else if (this.clock <= 2f && this.countdown == 2)
					{
						this.audioSource.countdownSFX.Play();
						this.countdown = 1;
					}
					else if (this.clock <= 1f && this.countdown == 1)
					{
						this.audioSource.countdownSFX.Play();
						this.countdown = 0;
					}
				}
			}
			else if (this.clock <= 0f)
			{
				this.clock = 0f;
				this.clockExpired = true;
				this.afterTheBuzzer = true;
				this.pauseButton.SetActive(false);
				// Game time runs at half speed while balls still in flight finish.
				// saveTimedHighScore sets it back to 1.
				Time.timeScale = 0.5f;
				if (!this.savingHighScore)
				{
					this.StartCoroutine_Auto(this.saveTimedHighScore());
				}
			}
		}
		else if (this.gameOver && this.ads.adWatched)
		{
			// The coroutine runs up to its first yield at once and reads cashAmount before the
			// next line adds 5. Its animation therefore counts up from the old total.
			this.StartCoroutine_Auto(this.addCash(5));
			this.cashAmount += 5;
			PlayerPrefs.SetInt("CashAmount", this.cashAmount);
			this.gameOverCashText.text = "CASH + $5 EARNED";
			this.adCount++;
			this.earnCashButton.SetActive(false);
			this.ads.adWatched = false;
		}
	}

	/// <summary>
	/// Clears only per-game state. The clock, lifetime totals and the careerBaskets,
	/// careerFireBaskets and careerBuzzerBeaters counts are left for their own reset points.
	/// </summary>
	public virtual void resetGame()
	{
		this.score = 0;
		this.coldStreak = 0;
		this.shotMade = 0f;
		this.shotMisses = 0f;
		this.shotAttempts = 0f;
		this.streak = 0;
		this.clutchBasket = 0;
		this.zombieBaskets = 0;
		this.giftBaskets = 0;
		this.noHelpBaskets = 0;
		this.fireBaskets = 0;
		this.swishShot = 0;
		this.airBalls = 0;
		this.onFire = false;
		this.gameOver = false;
		this.afterTheBuzzer = false;
		this.beeped = false;
		this.gameManager.footnoteToggle = false;
		this.gameManager.gameOverPanel.SetActive(false);
	}

	public virtual void scoreOnePoint()
	{
		// Free mode: each make extends the streak. Cash for the streak is credited later, in
		// resetStreak.
		if (this.gameManager.mode == gameMode.Free)
		{
			if (this.gameManager.recordToggle == "true")
			{
				this.everyPlay.StartRecording();
			}
			this.score++;
			// A score of highStreak + 1 means this make has just passed the saved best. The beep
			// is skipped when that score is 1, which happens only when the best is 0.
			if (this.score != this.highStreak + 1)
			{
				this.announcerText.text = string.Empty;
			}
			else
			{
				this.scoreText.text = "NEW HIGH STREAK!";
				if (this.score != 1)
				{
					this.audioSource.beepSFX.Play();
				}
			}
			this.streak++;
			this.coldStreak = 0;
			this.careerBaskets++;
			this.totalMakes += 1f;
			if (this.gameManager.helpToggle == 0)
			{
				this.noHelpBaskets++;
			}
			this.scoreValueText.text = this.score.ToString();
			if (this.score == 0)
			{
				this.cashAmountText.text = Runtime.RuntimeServices.op_Addition("CASH: $", this.cashAmount);
			}
			else if (this.score % 5 == 0)
			{
				this.cashAmountText.text = Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition("CASH: $", this.cashAmount), " + "), this.score / 5);
			}
			// On a streak's first make the UI buttons slide away. The social buttons also hide
			// unless ButtonsHidden is still true, which is the case only before the first make
			// since Start.
			if (this.score == 1 && !this.ButtonsHidden)
			{
				this.gameManager.socialButtons.Play("hide_buttons");
				this.gameManager.UIButtons.Play("hide_buttons");
			}
			else if (this.score == 1)
			{
				this.gameManager.UIButtons.Play("hide_buttons");
			}
			this.ButtonsHidden = false;
			if (this.score == 1)
			{
				this.pauseButton.SetActive(true);
			}
		}
		else if (this.gameManager.mode == gameMode.Timed && this.gameStart)
		{
			// A ball that drops after the clock expired is a buzzer beater worth 3. It also counts
			// as a fire basket if the streak was already hot.
			if (this.clockExpired)
			{
				this.score += 3;
				this.careerBuzzerBeaters++;
				this.clutchBasket++;
				this.totalBuzzerBeaters++;
				this.announcerText.text = "AT THE BUZZER! +3";
				this.googlePlay.UnlockAchievement(this.AtTheBuzzer);
				if (this.clutchBasket > 1)
				{
					this.googlePlay.UnlockAchievement(this.DoubleClutch);
				}
				if (this.onFire)
				{
					this.fireBaskets++;
					this.careerFireBaskets++;
					this.totalFireBaskets++;
				}
			}
			else if (this.onFire)
			{
				this.score += 2;
				this.fireBaskets++;
				this.careerFireBaskets++;
				this.totalFireBaskets++;
			}
			else
			{
				this.score++;
				this.announcerText.text = string.Empty;
			}
			this.streak++;
			if (this.streak >= 3)
			{
				this.onFire = true;
				if (this.streak == 3)
				{
					this.audioSource.fireSFX.Play();
				}
				if (!this.clockExpired)
				{
					this.announcerText.text = "ON FIRE! +2";
				}
			}
			else
			{
				this.onFire = false;
			}
			this.shotMade += 1f;
			this.shotAttempts += 1f;
			this.coldStreak = 0;
			this.careerBaskets++;
			this.totalMakes += 1f;
			if (this.gameManager.helpToggle == 0)
			{
				this.noHelpBaskets++;
			}
			// shotMade is at least 1 here, so the division is safe. With 6 made and 2 missed the
			// label reads "75.0%".
			this.shotAccuracy = this.shotMade / (this.shotMade + this.shotMisses) * 100f;
			this.scoreValueText.text = this.score.ToString();
			this.shotAccuracyText.text = Runtime.RuntimeServices.op_Addition(this.shotAccuracy.ToString("F1"), "%");
			// A make adds at most 3 points, so passing a multiple of ten always lands on a
			// remainder of 0 to 2. From 19, a 3-point shot reaches 22 and shows "+ 2", the cash
			// saveTimedHighScore will pay.
			if (this.score >= 10 && this.score % 10 <= 2)
			{
				this.cashAmountText.text = Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition("CASH: $", this.cashAmount), " + "), this.score / 10);
			}
			// The beep plays once per game, and only when there was an earlier non-zero best to
			// beat.
			if (this.score > this.timedHighScore)
			{
				this.scoreText.text = "NEW HIGH SCORE!";
				if (this.timedHighScore > 0 && !this.beeped)
				{
					this.audioSource.beepSFX.Play();
					this.beeped = true;
				}
			}
		}
		else if (this.gameManager.mode == gameMode.Tutorial && !this.gameManager.tutorialComplete)
		{
			this.score++;
			if (this.score == 2)
			{
				this.tutorialText.text = "NICE SHOT! MAKE 1 MORE SHOT\nTO COMPLETE THE TUTORIAL.";
			}
			else if (this.score == 1)
			{
				this.tutorialText.text = "NICE SHOT! MAKE 2 MORE SHOTS\nTO COMPLETE THE TUTORIAL.";
			}
			else if (!this.tutorialExitIsActive)
			{
				this.tutorialText.text = "NICE SHOOTING!\nYOU HAVE COMPLETED THE TUTORIAL.\nTOUCH EXIT TO BEGIN PLAYING.";
				this.gameManager.tutorialExitButton.SetActive(true);
				this.gameManager.flashExitTutorial();
				this.googlePlay.UnlockAchievement(this.Rookie);
				this.tutorialExitIsActive = true;
			}
		}
	}

	/// <summary>
	/// These counters change in every mode, including the tutorial; the mode branches below add the
	/// mode-specific work.
	/// </summary>
	public virtual void shotMissed()
	{
		this.shotMisses += 1f;
		this.coldStreak++;
		this.totalMisses += 1f;
		this.shotAttempts += 1f;
		this.streak = 0;
		this.onFire = false;
		if (this.gameManager.mode == gameMode.Timed)
		{
			// shotMisses was just incremented, so the denominator is at least 1.
			this.shotAccuracy = this.shotMade / (this.shotMade + this.shotMisses) * 100f;
			this.shotAccuracyText.text = Runtime.RuntimeServices.op_Addition(this.shotAccuracy.ToString("F1"), "%");
			// The announcer text is kept after the buzzer and while the score beats the best, so
			// those messages stay visible.
			if (!this.clockExpired && this.score <= this.timedHighScore)
			{
				this.announcerText.text = string.Empty;
			}
		}
		else if (this.gameManager.mode == gameMode.Free)
		{
			if (this.onFire)
			{
				this.announcerText.text = string.Empty;
			}
			if (this.coldStreak < 2)
			{
				this.announcerText.text = string.Empty;
			}
			// A miss ends a Free streak, but score is not zeroed here; resetStreak does that and
			// banks cash and the best.
			if (this.score > 0)
			{
				if (this.gameManager.recordToggle == "true")
				{
					this.gameManager.shareVideoButton.SetActive(true);
					this.gameManager.flashShareVideoButton = true;
					this.gameManager.flashShareVideo();
				}
				else
				{
					this.gameManager.shareVideoButton.SetActive(false);
				}
				this.gameManager.UIButtons.Play("reveal_buttons");
				this.gameManager.socialButtons.Play("reveal_buttons");
				this.totalStreaks++;
				PlayerPrefs.SetInt("totalStreaks", this.totalStreaks);
				// Running mean. With an average of 4 over one earlier streak and a new streak of
				// 7, totalStreaks becomes 2 and the average becomes (4*1 + 7) / 2 = 5.5.
				this.avgStreak = (this.avgStreak * (this.totalStreaks - 1) + this.score) / this.totalStreaks;
				PlayerPrefs.SetFloat("avgStreak", this.avgStreak);
				this.googlePlay.IncrementAchievement(this.StreakKing, 1);
				if (this.score >= 3)
				{
					this.googlePlay.UnlockAchievement(this.ThreeInARow);
				}
				if (this.score >= 10)
				{
					this.googlePlay.UnlockAchievement(this.TenInARow);
				}
				if (this.score >= 25)
				{
					this.googlePlay.UnlockAchievement(this.TwentyFiveInARow);
				}
			}
			// Achievement increments are sent only while signed in. Signed out, the counts keep
			// growing until a later signed-in report.
			if (this.googlePlay.signedIn)
			{
				this.googlePlay.IncrementAchievement(this.BasketballVeteran, this.careerBaskets);
				this.googlePlay.IncrementAchievement(this.ShootingLegend, this.careerBaskets);
				this.googlePlay.IncrementAchievement(this.HeadShot, this.zombieBaskets);
				this.googlePlay.IncrementAchievement(this.HoHoHo, this.giftBaskets);
				this.googlePlay.IncrementAchievement(this.ShotMechanic, this.noHelpBaskets);
				this.careerBaskets = 0;
				this.zombieBaskets = 0;
				this.giftBaskets = 0;
				this.noHelpBaskets = 0;
			}
			this.pauseButton.SetActive(false);
		}
	}

	/// <summary>
	/// Banks a finished Free streak, then zeroes score and streak for the next one.
	/// </summary>
	public virtual void resetStreak()
	{
		if (this.score > this.highStreak)
		{
			this.highStreak = this.score;
			this.scoreText.text = "STREAK";
			this.highScoreText.text = Runtime.RuntimeServices.op_Addition("BEST: ", this.highStreak);
			PlayerPrefs.SetInt("HighStreak", this.highStreak);
			// A pending value records a best that could not be reported yet; Start sends it once
			// signed in.
			if (!this.googlePlay.signedIn)
			{
				PlayerPrefs.SetInt("PendingHighStreak", this.score);
			}
			else
			{
				PlayerPrefs.SetInt("PendingHighStreak", 0);
			}
		}
		// One cash per five makes, rounded down: a streak of 12 earns 2.
		if (this.score >= 5)
		{
			this.StartCoroutine_Auto(this.addCash(this.score / 5));
			this.cashAmount += this.score / 5;
			PlayerPrefs.SetInt("CashAmount", this.cashAmount);
			this.googlePlay.IncrementAchievement(this.GetMoney, this.score / 5);
			this.googlePlay.IncrementAchievement(this.Balling, this.score / 5);
			this.totalCashEarned += this.score / 5;
			PlayerPrefs.SetInt("totalCashEarned", this.totalCashEarned);
		}
		if (this.score > 0)
		{
			this.googlePlay.ReportHighScore(this.score, this.streakLeaderboard);
		}
		// The recording stops and gets the score, best and mode attached as metadata.
		if (this.everyPlay.IsRecording())
		{
			this.everyPlay.StopRecording();
			this.everyPlay.SetMetadata("score", this.score);
			this.everyPlay.SetMetadata("high_score", this.highStreak);
			this.everyPlay.SetMetadata("mode", "Streak Mode");
		}
		this.score = 0;
		this.streak = 0;
		this.scoreValueText.text = this.score.ToString();
		PlayerPrefs.SetFloat("totalMakes", this.totalMakes);
		PlayerPrefs.SetFloat("totalMisses", this.totalMisses);
		PlayerPrefs.SetInt("totalSwishes", this.totalSwishes);
		// Attempts are recomputed from makes and misses. avgAccuracy is a fraction from 0 to 1,
		// and DisplayCareerStats multiplies it by 100.
		this.totalAttempts = this.totalMakes + this.totalMisses;
		PlayerPrefs.SetFloat("totalAttempts", this.totalAttempts);
		this.avgAccuracy = this.totalMakes / this.totalAttempts;
		PlayerPrefs.SetFloat("avgAccuracy", this.avgAccuracy);
	}

	/// <summary>
	/// Ends a Timed game. It waits for balls still in flight, records bests and rewards, switches
	/// to Free mode, and after one second shows the game-over panel.
	/// </summary>
	public virtual IEnumerator saveTimedHighScore()
	{
		this.audioSource.buzzerSFX.Play();
		if (this.everyPlay.IsRecording())
		{
			this.everyPlay.TakeThumbnail();
		}
		this.savingHighScore = true;
		// Waiting until no balls are active lets late buzzer beaters, scored through the
		// clockExpired branch, count toward the saved score.
		while (this.gameManager.ballsActive != 0)
		{
			yield return null;
		}
		this.googlePlay.ReportHighScore(this.score, this.timedLeaderboard);
		// A new accuracy best counts only after at least 30 shots, as for the leaderboard below. It
		// is stored here for the end-of-game stats, so the check inside the 30-shot block also
		// passes on an equal value.
		if (this.shotAccuracy > this.timedHighAccuracy && this.shotMade + this.shotMisses >= 30f)
		{
			this.timedHighAccuracy = this.shotAccuracy;
			PlayerPrefs.SetFloat("TimedHighAccuracy", this.shotAccuracy);
			this.newHighShotAccuracy = Runtime.RuntimeServices.op_Addition(this.shotAccuracy.ToString("F1"), "%  *");
			this.gameManager.footnoteToggle = true;
		}
		else
		{
			this.newHighShotAccuracy = Runtime.RuntimeServices.op_Addition(this.shotAccuracy.ToString("F1"), "%");
		}
		// Only games with at least 30 shots save a pending accuracy, report to the accuracy
		// leaderboard or unlock accuracy achievements.
		if (this.shotMade + this.shotMisses >= 30f)
		{
			if (this.shotAccuracy >= this.timedHighAccuracy)
			{
				this.timedHighAccuracy = this.shotAccuracy;
				PlayerPrefs.SetFloat("TimedHighAccuracy", this.shotAccuracy);
				if (!this.googlePlay.signedIn)
				{
					PlayerPrefs.SetFloat("PendingShotAccuracy", this.shotAccuracy);
				}
				else
				{
					PlayerPrefs.SetFloat("PendingShotAccuracy", 0f);
				}
			}
			// The same ×1000 scaling as in Start. The thresholds 50000 and 75000 mean 50% and 75%
			// accuracy.
			this.shotAccuracy *= 1000f;
			this.googlePlay.ReportHighScore((int)this.shotAccuracy, this.accuracyLeaderboard);
			if (this.shotAccuracy >= 50000f)
			{
				this.googlePlay.UnlockAchievement(this.GoodStroke);
			}
			if (this.shotAccuracy >= 75000f)
			{
				this.googlePlay.UnlockAchievement(this.SharpShooter);
			}
			this.shotAccuracy /= 1000f;
		}
		// The Timed best is saved, with a pending copy when signed out, for Start to report later.
		if (this.score > this.timedHighScore)
		{
			this.timedHighScore = this.score;
			PlayerPrefs.SetInt("TimedHighScore", this.timedHighScore);
			if (!this.googlePlay.signedIn)
			{
				PlayerPrefs.SetInt("PendingTimedHighScore", this.score);
			}
			else
			{
				PlayerPrefs.SetInt("PendingTimedHighScore", 0);
			}
		}
		// Each per-game stat is compared with its stored best. A new best is saved, marked with "
		// *" for DisplayStats and turns on the game-over footnote.
		if (this.shotMade > this.highShotsMade)
		{
			this.highShotsMade = this.shotMade;
			PlayerPrefs.SetFloat("highShotsMade", this.shotMade);
			this.newHighShotsMade = Runtime.RuntimeServices.op_Addition(this.shotMade.ToString(), "  *");
			this.gameManager.footnoteToggle = true;
		}
		else
		{
			this.newHighShotsMade = this.shotMade.ToString();
		}
		if (this.shotMisses > this.highShotMisses)
		{
			this.highShotMisses = this.shotMisses;
			PlayerPrefs.SetFloat("highShotMisses", this.shotMisses);
			this.newHighShotMisses = Runtime.RuntimeServices.op_Addition(this.shotMisses.ToString(), "  *");
			this.gameManager.footnoteToggle = true;
		}
		else
		{
			this.newHighShotMisses = this.shotMisses.ToString();
		}
		if (this.shotAttempts > this.highShotAttempts)
		{
			this.highShotAttempts = this.shotAttempts;
			PlayerPrefs.SetFloat("highShotAttempts", this.highShotAttempts);
			this.newHighShotAttempts = Runtime.RuntimeServices.op_Addition(this.shotAttempts.ToString(), "  *");
			this.gameManager.footnoteToggle = true;
		}
		else
		{
			this.newHighShotAttempts = this.shotAttempts.ToString();
		}
		if (this.fireBaskets > this.highFireBaskets)
		{
			this.highFireBaskets = this.fireBaskets;
			PlayerPrefs.SetInt("highFireBaskets", this.fireBaskets);
			this.newHighFireBaskets = Runtime.RuntimeServices.op_Addition(this.fireBaskets.ToString(), "  *");
			this.gameManager.footnoteToggle = true;
		}
		else
		{
			this.newHighFireBaskets = this.fireBaskets.ToString();
		}
		if (this.swishShot > this.highSwishShots)
		{
			this.highSwishShots = this.swishShot;
			PlayerPrefs.SetInt("highSwishShots", this.swishShot);
			this.newHighSwishShots = Runtime.RuntimeServices.op_Addition(this.swishShot.ToString(), "  *");
			this.gameManager.footnoteToggle = true;
		}
		else
		{
			this.newHighSwishShots = this.swishShot.ToString();
		}
		if (this.airBalls > this.highAirBalls)
		{
			this.highAirBalls = this.airBalls;
			PlayerPrefs.SetInt("highAirBalls", this.airBalls);
			this.newHighAirBalls = Runtime.RuntimeServices.op_Addition(this.airBalls.ToString(), "  *");
			this.gameManager.footnoteToggle = true;
		}
		else
		{
			this.newHighAirBalls = this.airBalls.ToString();
		}
		// Attempts divided by the 60-second game length: 45 attempts give 0.750. A value above 1
		// needs more than 60 attempts and unlocks GunSlinger.
		this.shotsPerSecond = this.shotAttempts / 60f;
		if (this.shotsPerSecond > this.highShotsPerSecond)
		{
			this.highShotsPerSecond = this.shotsPerSecond;
			PlayerPrefs.SetFloat("highShotsPerSecond", this.highShotsPerSecond);
			this.newHighShotsPerSecond = Runtime.RuntimeServices.op_Addition(this.shotsPerSecond.ToString("F3"), "  *");
			this.gameManager.footnoteToggle = true;
		}
		else
		{
			this.newHighShotsPerSecond = this.shotsPerSecond.ToString("F3");
		}
		// One cash per ten points, rounded down: a score of 37 earns 3. The game-over label below
		// shows the same score / 10.
		if (this.score >= 10)
		{
			this.StartCoroutine_Auto(this.addCash(this.score / 10));
			this.cashAmount += this.score / 10;
			PlayerPrefs.SetInt("CashAmount", this.cashAmount);
			this.googlePlay.IncrementAchievement(this.GetMoney, this.score / 10);
			this.googlePlay.IncrementAchievement(this.Balling, this.score / 10);
			this.totalCashEarned += this.score / 10;
			PlayerPrefs.SetInt("totalCashEarned", this.totalCashEarned);
		}
		if (this.shotsPerSecond > 1f)
		{
			this.googlePlay.UnlockAchievement(this.GunSlinger);
		}
		if (this.swishShot >= 5)
		{
			this.googlePlay.UnlockAchievement(this.SwishMaster);
		}
		if (this.score >= 100)
		{
			this.googlePlay.UnlockAchievement(this.OneHundred);
		}
		if (this.googlePlay.signedIn)
		{
			this.googlePlay.IncrementAchievement(this.Blazing, this.careerFireBaskets);
			this.googlePlay.IncrementAchievement(this.ClutchGene, this.careerBuzzerBeaters);
			this.googlePlay.IncrementAchievement(this.BasketballVeteran, this.careerBaskets);
			this.googlePlay.IncrementAchievement(this.ShootingLegend, this.careerBaskets);
			this.googlePlay.IncrementAchievement(this.HeadShot, this.zombieBaskets);
			this.googlePlay.IncrementAchievement(this.HoHoHo, this.giftBaskets);
			this.googlePlay.IncrementAchievement(this.ShotMechanic, this.noHelpBaskets);
			this.careerFireBaskets = 0;
			this.careerBuzzerBeaters = 0;
			this.careerBaskets = 0;
			this.zombieBaskets = 0;
			this.giftBaskets = 0;
			this.noHelpBaskets = 0;
		}
		// Normal speed is restored before the wait, so the one-second WaitForSeconds below lasts
		// one real second. Switching to Free stops Update's clock branch and lets the ad reward
		// branch run.
		Time.timeScale = 1f;
		this.gameOver = true;
		this.gameManager.mode = gameMode.Free;
		this.gameStart = false;
		this.clockExpired = false;
		yield return new WaitForSeconds(1f);
		if (this.everyPlay.IsRecording())
		{
			this.everyPlay.StopRecording();
			this.everyPlay.SetMetadata("score", this.score);
			this.everyPlay.SetMetadata("high_score", this.timedHighScore);
			this.everyPlay.SetMetadata("mode", "Timed Mode");
		}
		this.gameManager.gameOverPanel.SetActive(true);
		this.gameManager.gameOverActive = true;
		if (this.gameManager.recordToggle == "true")
		{
			this.gameManager.gameOverShareVideoImage.overrideSprite = this.gameManager.gameOverShareVideoButtonOn;
		}
		// The earn-cash button is offered only when an ad is ready and adCount is 0.
		if (this.ads.adsReady() && this.adCount == 0)
		{
			this.earnCashButton.SetActive(true);
		}
		else
		{
			this.earnCashButton.SetActive(false);
		}
		// After a rewarded ad sets adCount to 1, the next game over hides the button and counts to
		// 2. The one after hides it and counts to 3, which wraps to 0, so the button can come back
		// on the third game over.
		if (this.adCount > 0)
		{
			this.adCount++;
			if (this.adCount >= 3)
			{
				this.adCount = 0;
			}
		}
		this.gameOverScoreText.text = Runtime.RuntimeServices.op_Addition("SCORE: ", this.score);
		this.gameOverHighScoreText.text = Runtime.RuntimeServices.op_Addition("BEST: ", this.timedHighScore);
		this.gameOverCashText.text = Runtime.RuntimeServices.op_Addition("CASH + $", this.score / 10);
		this.gameManager.flashEarnCash();
		this.careerGamesPlayed++;
		PlayerPrefs.SetInt("CareerGamesPlayed", this.careerGamesPlayed);
		this.googlePlay.IncrementAchievement(this.OldTimer, 1);
		// Running mean over Timed games, using the incremented careerGamesPlayed as the count.
		this.avgTimedScore = (this.avgTimedScore * (this.careerGamesPlayed - 1) + this.score) / this.careerGamesPlayed;
		PlayerPrefs.SetFloat("avgTimedScore", this.avgTimedScore);
		PlayerPrefs.SetFloat("totalMakes", this.totalMakes);
		PlayerPrefs.SetFloat("totalMisses", this.totalMisses);
		this.totalAttempts = this.totalMakes + this.totalMisses;
		PlayerPrefs.SetFloat("totalAttempts", this.totalAttempts);
		PlayerPrefs.SetInt("totalSwishes", this.totalSwishes);
		PlayerPrefs.SetInt("totalAirBalls", this.totalAirBalls);
		PlayerPrefs.SetInt("totalFireBaskets", this.totalFireBaskets);
		PlayerPrefs.SetInt("totalBuzzerBeaters", this.totalBuzzerBeaters);
		this.avgAccuracy = this.totalMakes / this.totalAttempts;
		PlayerPrefs.SetFloat("avgAccuracy", this.avgAccuracy);
	}

	/// <summary>
	/// Reloading the scene recreates this component, so Start reloads everything from PlayerPrefs.
	/// </summary>
	public virtual void gameOverQuit()
	{
		this.audioSource.buttonClickSFX.Play();
		this.audioSource.stopTimedMusic();
		SceneManager.LoadScene("basketballtime");
	}

	/// <summary>
	/// Starts a new Timed game from the game-over panel. It matches OnTimedModeClicked's setup, but
	/// the per-game bests are kept in memory rather than reloaded.
	/// </summary>
	public virtual void gameOverRetry()
	{
		this.audioSource.whistleSFX.Play();
		this.gameManager.mode = gameMode.Timed;
		// Clearing this lets the next clock expiry start saveTimedHighScore again.
		this.savingHighScore = false;
		this.announcerText.text = string.Empty;
		this.shotAccuracyText.text = string.Empty;
		this.clock = this.clockTime;
		this.countdown = 10;
		this.clockText.color = Color.white;
		this.resetGame();
		this.scoreText.text = "SCORE";
		this.scoreValueText.text = this.score.ToString();
		this.highScoreText.text = Runtime.RuntimeServices.op_Addition("BEST: ", this.timedHighScore);
		this.cashAmountText.text = Runtime.RuntimeServices.op_Addition("CASH: $", this.cashAmount);
		this.pauseButton.SetActive(true);
		this.clockButtonImage.overrideSprite = this.QuitTimerButton;
		this.gameManager.optionsButton.SetActive(false);
		this.gameManager.streakLbButton.SetActive(false);
		this.gameManager.shareVideoButton.SetActive(false);
		this.objectSpawn.selectButton.SetActive(false);
		this.destroyBasketballs();
		// ballsActive is zeroed here because saveTimedHighScore waits on it, and the destroyed
		// balls would not lower it themselves within this call.
		this.gameManager.ballsActive = 0;
		// Recording turns back on if the player enabled it through ShareReplayOn.
		if (PlayerPrefs.GetString("recordToggle") == "true")
		{
			this.gameManager.recordToggle = "true";
		}
		// The panel is moved to y = -1200 and then deactivated.
		int hiddenPanelY = -1200;
		Vector3 position = this.gameManager.gameOverPanel.transform.position;
		float panelY = hiddenPanelY;
		position.y = panelY;
		this.gameManager.gameOverPanel.transform.position = position;
		this.gameManager.gameOverPanel.SetActive(false);
		this.gameManager.gameOverActive = false;
	}

	public virtual void destroyBasketballs()
	{
		// Destroy takes effect at the end of the frame, so the objects still exist until then.
		this.basketballs = GameObject.FindGameObjectsWithTag("Basketball");
		int index = 0;
		while (index < this.basketballs.Length)
		{
			UnityEngine.Object.Destroy(this.basketballs[index]);
			index++;
		}
	}

	/// <summary>
	/// Feedback is shown only in Tutorial mode: always once the tutorial is complete, and before
	/// that only while fewer than three shots have been made. Non-string arguments are converted to
	/// string first.
	/// </summary>
	public virtual void displayShotFeedback(object @string)
	{
		if (this.gameManager.mode == gameMode.Tutorial)
		{
			if (this.gameManager.tutorialComplete)
			{
				object feedback = @string;
				if (!(@string is string))
				{
					feedback = Runtime.RuntimeServices.Coerce(feedback, typeof(string));
				}
				// Both labels get the same text.
				this.shotFeedback = (string)feedback;
				this.tutorialText.text = this.shotFeedback;
				this.tutorialTextFlip.text = this.shotFeedback;
			}
			else if (this.score < 3)
			{
				object feedback = @string;
				if (!(@string is string))
				{
					feedback = Runtime.RuntimeServices.Coerce(feedback, typeof(string));
				}
				this.shotFeedback = (string)feedback;
				this.tutorialText.text = this.shotFeedback;
				this.tutorialTextFlip.text = this.shotFeedback;
			}
		}
	}

	/// <summary>
	/// The argument is converted to string if needed and stored in shotAngle.
	/// </summary>
	public virtual void displayShotAngle(object angle)
	{
		object angleText = angle;
		if (!(angle is string))
		{
			angleText = Runtime.RuntimeServices.Coerce(angleText, typeof(string));
		}
		this.shotAngle = (string)angleText;
	}

	/// <summary>
	/// Acts as a toggle. Outside Timed mode it sets up a fresh Timed game. In Timed mode it quits
	/// by reloading the scene, unless saveTimedHighScore is running.
	/// </summary>
	public virtual void OnTimedModeClicked()
	{
		if (this.gameManager.mode != gameMode.Timed)
		{
			this.audioSource.whistleSFX.Play();
			this.audioSource.playTimedMusic();
			this.gameManager.mode = gameMode.Timed;
			this.score = 0;
			this.scoreText.text = "SCORE";
			this.scoreValueText.text = this.score.ToString();
			this.announcerText.text = string.Empty;
			this.shotAccuracyText.text = string.Empty;
			this.clock = this.clockTime;
			this.countdown = 10;
			this.clockText.color = Color.white;
			this.resetGame();
			this.highScoreText.text = Runtime.RuntimeServices.op_Addition("BEST: ", this.timedHighScore);
			this.cashAmountText.text = Runtime.RuntimeServices.op_Addition("CASH: $", this.cashAmount);
			this.clockButtonImage.overrideSprite = this.QuitTimerButton;
			this.gameManager.optionsButton.SetActive(false);
			this.gameManager.streakLbButton.SetActive(false);
			this.gameManager.shareVideoButton.SetActive(false);
			this.objectSpawn.selectButton.SetActive(false);
			this.destroyBasketballs();
			this.gameManager.ballsActive = 0;
			this.pauseButton.SetActive(true);
			// The clock button is hidden during play; pauseGame shows it again so the player can
			// quit.
			this.clockButton.SetActive(false);
			// Per-game bests are loaded here for saveTimedHighScore to compare against.
			this.highShotsMade = PlayerPrefs.GetFloat("highShotsMade");
			this.highShotMisses = PlayerPrefs.GetFloat("highShotMisses");
			this.highShotAttempts = PlayerPrefs.GetFloat("highShotAttempts");
			this.highFireBaskets = PlayerPrefs.GetInt("highFireBaskets");
			this.highSwishShots = PlayerPrefs.GetInt("highSwishShots");
			this.highAirBalls = PlayerPrefs.GetInt("highAirBalls");
			this.highShotsPerSecond = PlayerPrefs.GetFloat("highShotsPerSecond");
		}
		else if (!this.savingHighScore)
		{
			this.audioSource.buttonClickSFX.Play();
			this.audioSource.stopTimedMusic();
			if (this.everyPlay.IsRecording())
			{
				this.everyPlay.StopRecording();
			}
			Time.timeScale = 1f;
			this.gameManager.condition = gameCondition.Unpaused;
			SceneManager.LoadScene("basketballtime");
		}
	}

	/// <summary>
	/// Deducts cost and returns true when the player can afford it; otherwise nothing changes and
	/// it returns false. With 12 cash and a cost of 10, 2 remains.
	/// </summary>
	public virtual bool unlockItem(int cost)
	{
		int unlocked;
		if (this.cashAmount >= cost)
		{
			this.cashAmount -= cost;
			this.cashAmountText.text = Runtime.RuntimeServices.op_Addition("CASH: $", this.cashAmount);
			this.objectSpawn.menuCashText.text = Runtime.RuntimeServices.op_Addition("CASH: $", this.cashAmount);
			PlayerPrefs.SetInt("CashAmount", this.cashAmount);
			this.audioSource.manyCoinsSFX.Play();
			this.googlePlay.UnlockAchievement(this.BuyingPower);
			unlocked = 1;
		}
		else
		{
			unlocked = 0;
		}
		return unlocked != 0;
	}

	/// <summary>
	/// Animates a cash gain one coin every 0.2 seconds. Callers add amount to cashAmount right
	/// after starting it, so tempCash starts at the old total. With 20 cash and an amount of 5, the
	/// label goes from "$20 + 5" to "$24 + 1", then shows the real total of 25 on both labels.
	/// </summary>
	public virtual IEnumerator addCash(int amount)
	{
		int coins = amount;
		int tempCash = this.cashAmount;
		int i = 0;
		while (i < coins)
		{
			this.cashAmountText.text = Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition("CASH: $", tempCash), " + "), amount);
			tempCash++;
			amount--;
			// WaitForSeconds follows Time.timeScale, so a pause stops the animation.
			yield return new WaitForSeconds(0.2f);
			this.audioSource.coinSFX.Play();
			i++;
		}
		this.cashAmountText.text = Runtime.RuntimeServices.op_Addition("CASH: $", this.cashAmount);
		this.objectSpawn.menuCashText.text = Runtime.RuntimeServices.op_Addition("CASH: $", this.cashAmount);
	}

	public virtual void swishedShot()
	{
		// In Free mode swishShot counts consecutive swishes, since noSwish zeroes it on a
		// non-swish make, and three in a row unlock NothingButNet. In Timed mode it counts all
		// swishes in the game.
		if (this.gameManager.mode == gameMode.Free)
		{
			this.swishShot++;
			if (this.swishShot >= 3)
			{
				this.googlePlay.UnlockAchievement(this.NothingButNet);
			}
			this.totalSwishes++;
		}
		else if (this.gameManager.mode == gameMode.Timed)
		{
			this.swishShot++;
			this.totalSwishes++;
		}
	}

	public virtual void noSwish()
	{
		if (this.gameManager.mode == gameMode.Free)
		{
			this.swishShot = 0;
		}
	}

	/// <summary>
	/// Free mode saves the airball total at once; Timed mode saves it at the end of the game in
	/// saveTimedHighScore.
	/// </summary>
	public virtual void airBalled()
	{
		if (this.gameManager.mode == gameMode.Timed)
		{
			this.airBalls++;
			this.totalAirBalls++;
		}
		if (this.gameManager.mode == gameMode.Free)
		{
			this.totalAirBalls++;
			PlayerPrefs.SetInt("totalAirBalls", this.totalAirBalls);
		}
	}

	public virtual void trickShotMade()
	{
		if (this.gameManager.mode == gameMode.Free)
		{
			this.googlePlay.UnlockAchievement(this.LuckyBounce);
			this.googlePlay.IncrementAchievement(this.TrickShotArtist, 1);
		}
	}

	/// <summary>
	/// Zombie and gift baskets are counted the same way in Free and Timed modes, and not at all in
	/// the tutorial.
	/// </summary>
	public virtual void zombieBasketMade()
	{
		if (this.gameManager.mode == gameMode.Free)
		{
			this.zombieBaskets++;
		}
		else if (this.gameManager.mode == gameMode.Timed)
		{
			this.zombieBaskets++;
		}
	}

	public virtual void giftBasketMade()
	{
		if (this.gameManager.mode == gameMode.Free)
		{
			this.giftBaskets++;
		}
		else if (this.gameManager.mode == gameMode.Timed)
		{
			this.giftBaskets++;
		}
	}

	/// <summary>
	/// True only during a Free streak with at least one make.
	/// </summary>
	public virtual bool positiveScore()
	{
		return this.score > 0 && this.gameManager.mode == gameMode.Free;
	}

	public virtual void showAd()
	{
		this.ads.ShowAd();
	}

	/// <summary>
	/// Toggles pause. A timeScale of 0 freezes the clock and physics, and the quit control for the
	/// current mode appears while paused.
	/// </summary>
	public virtual void pauseGame()
	{
		this.audioSource.buttonClickSFX.Play();
		if (this.gameManager.condition == gameCondition.Unpaused)
		{
			if (this.everyPlay.IsRecording())
			{
				this.everyPlay.PauseRecording();
			}
			Time.timeScale = 0f;
			this.gameManager.condition = gameCondition.Paused;
			this.pauseButtonImage.overrideSprite = this.ResumeButtonSprite;
			this.pauseText.SetActive(true);
			if (this.gameManager.mode == gameMode.Free)
			{
				this.quitStreakButton.SetActive(true);
			}
			else if (this.gameManager.mode == gameMode.Timed)
			{
				this.clockButton.SetActive(true);
			}
		}
		else
		{
			Time.timeScale = 1f;
			this.gameManager.condition = gameCondition.Unpaused;
			this.pauseButtonImage.overrideSprite = this.PauseButtonSprite;
			this.pauseText.SetActive(false);
			if (this.gameManager.mode == gameMode.Free)
			{
				this.quitStreakButton.SetActive(false);
			}
			else if (this.gameManager.mode == gameMode.Timed)
			{
				this.clockButton.SetActive(false);
			}
			// Recording resumes only if pausing had paused it.
			if (this.everyPlay.IsPaused())
			{
				this.everyPlay.ResumeRecording();
			}
		}
	}

	/// <summary>
	/// Leaves streak mode by reloading the scene without calling resetStreak, so the current streak
	/// is not banked.
	/// </summary>
	public virtual void QuitStreakMode()
	{
		this.audioSource.buttonClickSFX.Play();
		if (this.everyPlay.IsRecording())
		{
			this.everyPlay.StopRecording();
		}
		Time.timeScale = 1f;
		this.gameManager.condition = gameCondition.Unpaused;
		SceneManager.LoadScene("basketballtime");
	}

	/// <summary>
	/// With recording on, the last replay is shared. Otherwise, on devices that support recording
	/// and with the stored preference "false", the opt-in panel opens.
	/// </summary>
	public virtual void ShareReplay()
	{
		this.audioSource.buttonClickSFX.Play();
		if (this.gameManager.recordToggle == "true")
		{
			this.everyPlay.ShareVideo();
		}
		else if (this.everyPlay.IsRecordingSupported() && PlayerPrefs.GetString("recordToggle") == "false")
		{
			this.gameManager.replayPanel.SetActive(true);
		}
	}

	/// <summary>
	/// Only the stored preference changes here; gameOverRetry copies it into
	/// gameManager.recordToggle.
	/// </summary>
	public virtual void ShareReplayOn()
	{
		this.audioSource.buttonClickSFX.Play();
		this.gameManager.recordButton.overrideSprite = this.gameManager.recordButtonOn;
		this.gameManager.gameOverShareVideoImage.overrideSprite = this.gameManager.gameOverUploadComplete;
		PlayerPrefs.SetString("recordToggle", "true");
		this.gameManager.replayPanel.SetActive(false);
	}

	public virtual void ShareReplayOff()
	{
		this.audioSource.buttonClickSFX.Play();
		this.gameManager.replayPanel.SetActive(false);
	}

	/// <summary>
	/// Reads the strings saveTimedHighScore formats, so it shows useful values only after a Timed
	/// game has ended.
	/// </summary>
	public virtual void DisplayStats()
	{
		this.statsText.text = Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition("END GAME STATS", "\n"), "\n"), "MAKES: "), this.newHighShotsMade), "\n"), "MISSES: "), this.newHighShotMisses), "\n"), "ATTEMPTS: "), this.newHighShotAttempts), "\n"), "ACCURACY: "), this.newHighShotAccuracy), "\n"), "FIRE BASKETS: "), this.newHighFireBaskets), "\n"), "SWISHES: "), this.newHighSwishShots), "\n"), "AIRBALLS: "), this.newHighAirBalls), "\n"), "SHOTS PER SECOND: "), this.newHighShotsPerSecond), "\n"), "CAREER GAMES: "), this.careerGamesPlayed);
	}

	/// <summary>
	/// Writes to the same statsText as DisplayStats, replacing its text.
	/// </summary>
	public virtual void DisplayCareerHighs()
	{
		this.statsText.text = Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition("CAREER HIGHS", "\n"), "\n"), "MAKES: "), this.highShotsMade), "\n"), "MISSES: "), this.highShotMisses), "\n"), "ATTEMPTS: "), this.highShotAttempts), "\n"), "ACCURACY: "), this.timedHighAccuracy.ToString("F1")), "%"), "\n"), "FIRE BASKETS: "), this.highFireBaskets), "\n"), "SWISHES: "), this.highSwishShots), "\n"), "AIRBALLS: "), this.highAirBalls), "\n"), "SHOTS PER SECOND: "), this.highShotsPerSecond.ToString("F3")), "\n"), "CAREER GAMES: "), this.careerGamesPlayed);
	}

	/// <summary>
	/// avgAccuracy is stored as a fraction, so it is multiplied by 100 to show a percentage.
	/// </summary>
	public virtual void DisplayCareerStats()
	{
		this.careerStatsText.text = Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition(Runtime.RuntimeServices.op_Addition("CAREER STATS", "\n"), "\n"), "MAKES: "), this.totalMakes), "\n"), "MISSES: "), this.totalMisses), "\n"), "ATTEMPTS: "), this.totalAttempts), "\n"), "SWISHES: "), this.totalSwishes), "\n"), "AIRBALLS: "), this.totalAirBalls), "\n"), "FIRE BASKETS: "), this.totalFireBaskets), "\n"), "BUZZER BEATERS: "), this.totalBuzzerBeaters), "\n"), "CASH EARNED: $"), this.totalCashEarned), "\n"), "\n"), "TIMED GAMES: "), this.careerGamesPlayed), "\n"), "STREAKS: "), this.totalStreaks), "\n"), "\n"), "AVG TIMED SCORE: "), this.avgTimedScore.ToString("F1")), "\n"), "AVG STREAK: "), this.avgStreak.ToString("F1")), "\n"), "AVG ACCURACY: "), (this.avgAccuracy * 100f).ToString("F3")), "%");
	}

	public virtual void Main()
	{
	}
}
