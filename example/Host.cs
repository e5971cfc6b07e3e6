/*
 * Builds the basketballtime scene's objects in code and turns one-line text commands into engine
 * calls: touches, runs of frames, method calls on scene scripts, ball contacts, trigger entries,
 * and a printout of what is on screen. Start registers Build as the scene, hooks
 * KeepPlayerOnGround into every physics step, and loads the scene. Build records each object it
 * makes in the scene list and keeps the player for the ground check. Show prints the scene list in
 * creation order, and enter searches it by name, so both need Build to have run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The host's part that Unity plays: builds the "basketballtime" scene's objects and feeds the game
// frames, touches, button presses, animation events and ball contacts.
public static class Host {
	/// <summary>
	/// Filled by Make in creation order; only objects made here, so Instantiate's ball clones are
	/// not in it.
	/// </summary>
	static List<GameObject> scene;
	static PlayerController player;

	public static void Start() {
		// The portrait size the game's scripts read, set before the scene loads so that their
		// Awake and Start already see it.
		Screen.width = 1080;
		Screen.height = 1920;
		SceneManager.RegisterScene("basketballtime", Build);
		// Runs after gravity has moved the bodies in each frame, so the clamp below undoes any
		// fall below the floor before Update runs.
		Engine.physicsStepped = KeepPlayerOnGround;
		SceneManager.LoadScene("basketballtime");
	}

	// The ground collider: the player stands at the height where the power reads 0.
	static void KeepPlayerOnGround() {
		// Both fields are read on every step, so a change to either moves the floor at once.
		float standing = player.shotHeight - player.standingShotHeight;
		Vector3 position = player.transform.position;
		if (position.y <= standing) {
			position.y = standing;
			player.transform.position = position;
			Rigidbody2D body = player.GetComponent<Rigidbody2D>();
			// Zeroing the vertical speed stops gravity from building up a downward speed while the
			// player stands, which would otherwise drag down the next upward push.
			body.velocity = new Vector2(body.velocity.x, 0);
		}
	}

	static GameObject Make(string name, string tag, GameObject parent = null, float x = 0, float y = 0) {
		GameObject made = new GameObject(name);
		made.tag = tag;
		// The position is set after the parent, and every object is placed by absolute
		// coordinates, here the x and y given.
		made.transform.parent = parent == null ? null : parent.transform;
		made.transform.position = new Vector3(x, y, 0);
		// Every object made here lands in the list, and that order is the order Show prints.
		scene.Add(made);
		return made;
	}

	static T Make<T>(string name, string tag, GameObject parent = null) where T : Component, new() {
		return Make(name, tag, parent).AddComponent<T>();
	}

	static void Build() {
		scene = new List<GameObject>();
		// The camera sits at x = -1 and is made first, so Camera.main finds it by its MainCamera
		// tag.
		GameObject camera = Make("Main Camera", "MainCamera", null, -1, 0);
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraScale>();
		GameObject logo = Make<Renderer>("basketballTimeLogo", "basketballTimeLogo").gameObject;
		Make<Renderer>("City_Park_Day(Clone)", "background");
		Make<Renderer>("fence", "Ground");
		Make<Collider2D>("frontRim", "frontRim");
		Make<Collider2D>("backRim", "backRim");
		Make<Collider2D>("backBoard", "backBoard");
		Make<Collider2D>("hoopTriggerTop", "hoopTrigger1");
		foreach (string name in new[] { "hoopTriggerBottom", "hoopTriggerBack", "hoopTriggerFront" })
			Make<Collider2D>(name, "hoopTrigger2");
		Make<Animator>("net", "net");

		GameObject scorePanels = Make<Animator>("scorePanels", "scorePanels").gameObject;
		foreach (string tag in new[] { "scoreText", "score", "clock", "HighScore", "announcer", "shotAccuracy", "cashAmount" })
			Make<Text>(tag, tag, scorePanels);
		GameObject uiButtons = Make<Animator>("UIButtons", "UIButtons").gameObject;
		foreach (string tag in new[] { "optionsButton", "clockButton", "streakLbButton", "timedLbButton", "shareVideoButton", "pauseButton" })
			Make<Image>(tag, tag, uiButtons);
		Make<Animator>("SocialButtons", "SocialButtons");
		Make<Text>("pauseText", "pauseText").text = "PAUSED";
		Make<Image>("quitStreakButton", "quitStreakButton");
		GameObject optionsMenu = Make<Image>("optionsMenu", "optionsMenu").gameObject;
		foreach (string tag in new[] { "flipButton", "helpButton", "tutorialButton", "recordButton", "musicButton", "sfxButton" })
			Make<Image>(tag, tag, optionsMenu);
		Make<Image>("creditScreen", "creditScreen");
		Make<Text>("careerStatsText", "careerStatsText", Make<Image>("careerStats", "careerStats").gameObject);
		GameObject statScreen = Make<Image>("statScreen", "statScreen").gameObject;
		Make<Text>("statsText", "statsText", statScreen);
		Make<Image>("careerHighsFootNote", "careerHighsFootNote", statScreen);
		GameObject gameOverPanel = Make<Image>("gameOverPanel", "gameOverPanel").gameObject;
		foreach (string tag in new[] { "gameOverScore", "gameOverHighScore", "gameOverCash" })
			Make<Text>(tag, tag, gameOverPanel);
		foreach (string tag in new[] { "earnCashButton", "gameOverShareVideoButton" })
			Make<Image>(tag, tag, gameOverPanel);
		Make<Image>("replayPanel", "replayPanel");
		Make<Text>("tutorialText", "tutorialText", Make<Image>("tutorial", "tutorial").gameObject);
		Make<Text>("tutorialTextFlip", "tutorialTextFlip", Make<Image>("tutorialFlip", "tutorialFlip").gameObject);
		Make<Image>("tutorialExitButton", "tutorialExitButton");
		Make<Image>("tutorialToggleButton", "tutorialToggleButton");
		// Untagged, so no tag search reaches it; ObjectSpawn gets it and menuCash directly below.
		GameObject selectButton = Make<Image>("selectButton", "Untagged").gameObject;
		Text menuCashText = Make<Text>("menuCash", "Untagged");

		GameObject playerObject = Make("Player", "Player");
		playerObject.AddComponent<Rigidbody2D>();
		playerObject.AddComponent<Renderer>();
		playerObject.AddComponent<Animator>();
		GameObject angleArrow = Make("shotAngleArrow", "Untagged", playerObject);
		GameObject arrow = Make<Renderer>("arrow", "Untagged", angleArrow).gameObject;
		GameObject powerMeter = Make("powerMeter", "powerMeter", null, 3.2f, 1.5f);
		GameObject powerMeterColor = Make<Renderer>("powerMeterColor", "powerMeterColor", powerMeter).gameObject;
		GameObject angleGraphic = Make<Renderer>("angleGraphic", "Untagged").gameObject;

		// The ball prefab lies under an inactive holder: searches skip it and it runs nothing.
		GameObject prefabs = Make("prefabs", "Untagged");
		// The holder goes inactive before its children get components, so AddComponent never runs
		// their Awake. The ball itself stays active, so a copy made with no parent comes out
		// active.
		prefabs.SetActive(false);
		GameObject ball = Make<Rigidbody2D>("Basketball", "Basketball", prefabs).gameObject;
		ball.AddComponent<Renderer>();
		// The ball's own sound source starts disabled, and each copy of the ball inherits that.
		ball.AddComponent<AudioSource>().enabled = false;
		ball.AddComponent<Basketball>();
		GameObject fire = Make<ParticleEmitter>("fire", "Untagged", ball).gameObject;
		fire.AddComponent<Renderer>();
		fire.AddComponent<Flame>();
		// Fire and sparks are inactive in the prefab, and copies keep that until a script
		// activates them.
		fire.SetActive(false);
		GameObject sparks = Make<ParticleSystem>("fireParticles", "Untagged", ball).gameObject;
		sparks.AddComponent<Renderer>();
		sparks.AddComponent<ParticleSortingOrder>().sortingLayerName = "fire";
		sparks.SetActive(false);

		// The scripts, in an order that lets each Start find what it looks up before GameManager
		// hides the panels.
		GameObject sources = Make("audioSources", "audioSources");
		AudioControl audio = sources.AddComponent<AudioControl>();
		// Each public AudioSource field of AudioControl gets its own child object named after the
		// field, so a played sound prints as that field's name.
		foreach (FieldInfo field in typeof(AudioControl).GetFields().Where(f => f.FieldType == typeof(AudioSource)))
			field.SetValue(audio, Make<AudioSource>(field.Name, "Untagged", sources));
		Make<GooglePlayFunctions>("GooglePlay", "GooglePlay");
		Make<EveryPlayFunctions>("EveryPlay", "EveryPlay");
		Make<Ads>("ads", "ads");
		ObjectSpawn objectSpawn = Make<ObjectSpawn>("objectSpawn", "objectSpawn");
		objectSpawn.scorePanels = scorePanels;
		objectSpawn.selectButton = selectButton;
		objectSpawn.menuCashText = menuCashText;
		Make<Scoreboard>("Scoreboard", "Scoreboard");
		// Added after ObjectSpawn and Scoreboard, so its Start runs after theirs; its Awake has
		// already run here because the object is active.
		player = playerObject.AddComponent<PlayerController>();
		player.basketball = ball.GetComponent<Rigidbody2D>();
		// x = 2, at the same height KeepPlayerOnGround clamps to, so the first frame starts on the
		// floor with no fall.
		player.transform.position = new Vector3(2, player.shotHeight - player.standingShotHeight, 0);
		angleArrow.AddComponent<ShotAngleArrow>();
		arrow.AddComponent<ArrowColor>().shotAngleScript = angleArrow.GetComponent<ShotAngleArrow>();
		powerMeterColor.AddComponent<PowerMeter>();
		angleGraphic.AddComponent<AngleGraphic>();
		logo.AddComponent<BasketballTimeLogo>();
		Make<GameManager>("gameManager", "gameManager");

		// Every public Sprite field on a script in the list gets a Sprite named after that field,
		// so Show's "sprite X" tells which field was assigned; the prefab's Basketball script is
		// included.
		foreach (MonoBehaviour script in scene.SelectMany(o => o.GetComponents<MonoBehaviour>()))
			foreach (FieldInfo field in script.GetType().GetFields().Where(f => f.FieldType == typeof(Sprite)))
				field.SetValue(script, new Sprite { name = field.Name });
	}

	// One command: down X Y, move X Y, up, frames N, click Type.method [N], hit TAG [SPEED],
	// enter NAME or show.
	public static void Run(string line) {
		// A null separator array splits on any whitespace, and empty pieces are dropped, so extra
		// spaces are harmless.
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		switch (words[0]) {
		case "down":
		case "move":
			// Move keeps the button held if it already was, and down starts a press that
			// GetMouseButtonDown reports on the next frame run; for example, "down 540 960" then
			// "frames 1" gives one press.
			Input.SetPointer(new Vector3(Number(words[1]), Number(words[2]), 0), words[0] == "down" || Input.GetMouseButton(0));
			break;
		case "up":
			// Releases at the last pointer position.
			Input.SetPointer(Input.mousePosition, false);
			break;
		case "frames":
			// A count of 0 or less runs no frame.
			for (int i = int.Parse(words[1]); i > 0; i--)
				Engine.RunFrame();
			break;
		case "click":
			// Extra words are parsed as ints and boxed, so only a method whose parameters are ints
			// in that number is found; for example, "click GameManager.Foo 3" calls Foo(int).
			Click(words[1], words.Skip(2).Select(int.Parse).Cast<object>().ToArray());
			break;
		case "hit":
			// The tag is searched among active objects, and only the speed's x part is set; for
			// example, "hit frontRim 4" gives relativeVelocity (4, 0). Every active ball, prefab
			// excluded, gets the contact.
			Collision2D collision = new Collision2D { gameObject = GameObject.FindWithTag(words[1]), relativeVelocity = new Vector2(words.Length > 2 ? Number(words[2]) : 0, 0) };
			foreach (GameObject ball in GameObject.FindGameObjectsWithTag("Basketball"))
				ball.SendMessage("OnCollisionEnter2D", collision);
			break;
		case "enter":
			// Single throws when no object or more than one object has that name, and the
			// exception leaves Run.
			Collider2D trigger = scene.Single(o => o.name == words[1]).GetComponent<Collider2D>();
			foreach (GameObject ball in GameObject.FindGameObjectsWithTag("Basketball"))
				ball.SendMessage("OnTriggerEnter2D", trigger);
			break;
		case "show":
			Show();
			break;
		default:
			throw new ArgumentException("unknown command: " + words[0]);
		}
	}

	static float Number(string word) {
		// The invariant culture makes "1.5" parse the same on any machine locale.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	// A UI button or an animation event: calls the method on the scene's component of that type and
	// prints what it returns. As in Unity, a press comes after the Start of an object made the frame
	// before.
	static void Click(string target, object[] args) {
		Engine.StartPending();
		string[] parts = target.Split('.');
		// The type is looked up by its bare name in the game's assembly.
		Type type = typeof(GameManager).Assembly.GetType(parts[0]);
		// Takes the first active component of that type.
		MonoBehaviour component = (MonoBehaviour)UnityEngine.Object.FindObjectOfType(type);
		MethodInfo method = type.GetMethod(parts[1]);
		object result = Engine.Call(component, parts[1], args);
		// Void methods and coroutines print nothing; for example, a method returning the int 7
		// prints "7".
		if (method.ReturnType != typeof(void) && !typeof(IEnumerator).IsAssignableFrom(method.ReturnType))
			Console.WriteLine(result);
	}

	// The z rotation on screen: a child turns with its parents.
	static float Rotation(Transform transform) {
		// Sums the z rotations of the chain and wraps the total; for example, a parent at 350 and
		// a child at 20 give 370 % 360 = 10.
		return transform == null ? 0 : (transform.eulerAngles.z + Rotation(transform.parent)) % 360;
	}

	// Prints what each active object shows: text, sprite, renderer, animator state.
	static void Show() {
		// The inactive prefab fails activeInHierarchy, so only live balls are added after the
		// scene objects.
		foreach (GameObject shown in scene.Concat(GameObject.FindGameObjectsWithTag("Basketball")).Where(o => o.activeInHierarchy)) {
			List<string> parts = new List<string>();
			Text text = shown.GetComponent<Text>();
			if (text != null)
				parts.Add("\"" + text.text.Replace("\n", "\\n") + "\"" + (text.color.Equals(Color.white) ? "" : " " + text.color));
			Image image = shown.GetComponent<Image>();
			if (image != null)
				parts.Add(image.overrideSprite == null ? "image" : "sprite " + image.overrideSprite.name);
			Renderer renderer = shown.GetComponent<Renderer>();
			if (renderer != null)
				parts.Add(string.Format(CultureInfo.InvariantCulture, "{0} {1} z {2:0.#} xscale {3:0.##} yscale {4:0.##}", renderer.enabled ? "shown" : "hidden", renderer.material.color, Rotation(shown.transform), shown.transform.localScale.x, shown.transform.localScale.y));
			Animator animator = shown.GetComponent<Animator>();
			// An animator that has not been set to any state adds nothing.
			if (animator != null && animator.state != "")
				parts.Add("state " + animator.state);
			// Objects with no text, image, renderer or set animator print no line.
			if (parts.Count > 0)
				Console.WriteLine(shown.name + ": " + string.Join(", ", parts));
		}
	}
}
